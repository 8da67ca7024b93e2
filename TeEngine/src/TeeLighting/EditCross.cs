/*
 * Stores and edits the settings of a light: its position (Left, Top), a strength Factor and a
 * Style. TLightFilter holds these values and describes its editor fields to a form creator.
 * TLightToolEditor works on a TLightTool taken from its Tag. FormShow copies that tool into
 * trackbars, a checkbox and a combo, and then each change handler writes one control straight back
 * to the tool. CreatingForm blocks position writes from FormCreate until FormShow has finished.
 */
namespace TeeLighting
{
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using TeCanvas;

    public class TLightFilter : TTeeFilter
    {
        // Fields
        internal int FTop;
        internal int FLeft;
        internal int FFactor;
        internal TLightStyle FStyle;

        // Methods
        internal void SetFactor([In] int Value)
        {
            this.FFactor = Value;
        }

        internal void SetLeft([In] int Value)
        {
            this.FLeft = Value;
        }

        internal void SetStyle([In] TLightStyle Value)
        {
            this.FStyle = Value;
        }

        internal void SetTop([In] int Value)
        {
            this.FTop = Value;
        }

        public TLightFilter(TCollection Collection) : base(Collection)
        {
            // Factor starts at 10, inside the 1 to 100 scroll range. Left and Top start at -1, the
            // lowest value their integer fields accept.
            this.FFactor = 10;
            this.FStyle = TLightStyle.lsLinear;
            this.FLeft = -1;
            this.FTop = -1;
        }

        public override void CreateEditor(IFormCreator Creator, TNotifyEvent AChanged)
        {
            base.CreateEditor(Creator, AChanged);
            // The field names passed here match the public properties. The lower bound of -1 lets
            // the constructor's default be entered again.
            Creator.AddInteger("Left", "", -1, 0x7d0);
            Creator.AddInteger("Top", "", -1, 0x7d0);
            Creator.AddScroll("Factor", 1, 100);
            Creator.AddCombo("Style");
        }

        // Properties
        [DefaultValue(10), Browsable(true)]
        public int Factor
        {
            get
            {
                return this.FFactor;
            }
            [param: In]
            set
            {
                this.SetFactor(value);
            }
        }

        [DefaultValue(-1), Browsable(true)]
        public int Left
        {
            get
            {
                return this.FLeft;
            }
            [param: In]
            set
            {
                this.SetLeft(value);
            }
        }

        [DefaultValue((short) 0), Browsable(true)]
        public TLightStyle Style
        {
            get
            {
                return this.FStyle;
            }
            [param: In]
            set
            {
                this.SetStyle(value);
            }
        }

        [DefaultValue(-1), Browsable(true)]
        public int Top
        {
            get
            {
                return this.FTop;
            }
            [param: In]
            set
            {
                this.SetTop(value);
            }
        }
    }
}
namespace TeeLighting
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using TeCanvas;

    public partial class TLightToolEditor : TForm
    {
        // Fields
        public TCheckBox CheckBox2;
        public TLabel Label1;
        public TTrackBar TBLeft;
        public TTrackBar TBTop;
        public TLabel Label2;
        public TLabel Label3;
        public TComboFlat CBStyle;
        public TTrackBar TBFactor;
        public TLabel Label4;
        /// <summary>
        /// True from FormCreate until the end of FormShow. While it is true, trackbar position
        /// changes are not copied into the tool.
        /// </summary>
        internal bool CreatingForm;

        // Methods
        public TLightToolEditor(Component AOwner) : base(AOwner)
        {
        }

        [TIdentifierAttribute("CreateNew")]
        public TLightToolEditor(Component AOwner, int Dummy = 0, [In] TCustomForm.CreateOptions a = default(TCustomForm.CreateOptions)) : base(AOwner, Dummy, a)
        {
        }

        public void CheckBox2Click(object Sender)
        {
            this.Light.FollowMouse = this.CheckBox2.Checked;
        }

        public void FormCreate(object Sender)
        {
            this.Align = TAlign.alClient;
            this.CreatingForm = true;
        }

        public void FormShow(object Sender)
        {
            // If Tag is not a TLightTool, no control is filled, but CreatingForm is still cleared
            // below.
            this.Light = base.Tag as TLightTool;
            if (this.Light != null)
            {
                TLightTool light = this.Light;
                this.CheckBox2.Checked = light.FollowMouse;
                if (light.ParentChart != null)
                {
                    // Max is set before Position so the positions assigned below fit inside each
                    // trackbar's range.
                    this.TBLeft.Max = light.ParentChart.Width;
                    this.TBTop.Max = light.ParentChart.Height;
                }
                // A Left of -1 is shown as the horizontal centre of the chart. For example, with
                // chart Left 10 and Width 400, TBLeft is set to 10 + 200 = 210, while the tool
                // keeps -1.
                if ((light.Left == -1) && (light.ParentChart != null))
                {
                    this.TBLeft.Position = light.ParentChart.Left + (light.ParentChart.Width / 2);
                }
                else
                {
                    this.TBLeft.Position = light.Left;
                }
                if ((light.Top == -1) && (light.ParentChart != null))
                {
                    this.TBTop.Position = light.ParentChart.Top + (light.ParentChart.Height / 2);
                }
                else
                {
                    this.TBTop.Position = light.Top;
                }
                this.TBFactor.Position = light.Factor;
                if (light.Style == TLightStyle.lsLinear)
                {
                    this.CBStyle.ItemIndex = 0;
                }
                else
                {
                    this.CBStyle.ItemIndex = 1;
                }
            }
            this.CreatingForm = false;
        }

        public void TBFactorChange(object Sender)
        {
            this.Light.Factor = this.TBFactor.Position;
        }

        public void TBLeftChange(object Sender)
        {
            // Skipped during loading so the centred position FormShow assigned is not written
            // back, which would replace the tool's -1.
            if (!this.CreatingForm)
            {
                this.Light.Left = this.TBLeft.Position;
            }
        }

        public void TBTopChange(object Sender)
        {
            if (!this.CreatingForm)
            {
                this.Light.Top = this.TBTop.Position;
            }
        }

        public void CBStyleChange(object Sender)
        {
            // Index 0 selects lsLinear. Any other index, including -1 for no selection, selects
            // lsSpotLight. This is the reverse of FormShow's 0/1 mapping.
            if (this.CBStyle.ItemIndex == 0)
            {
                this.Light.Style = TLightStyle.lsLinear;
            }
            else
            {
                this.Light.Style = TLightStyle.lsSpotLight;
            }
        }
    }
}
