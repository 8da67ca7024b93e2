/*
 * Packs a recipe button's tool, stage, arm, pad, row and button numbers into one 64-bit value and
 * unpacks them again. The five small fields each take one byte, in bytes 3 to 7 of BitConverter's
 * machine-order layout, and the button number fills bytes 0 to 2.
 */
using System;
using System.Text;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class RecipeButton
    {
        public int ArmID = int.MinValue;
        public int ButtonID = int.MinValue;
        public int PadID = int.MinValue;
        public int RowID = int.MinValue;
        public int ToolID;
        public int SlipiStageID = int.MinValue;

        public static RecipeButton Decode(ulong recipeElement)
        {
            byte[] bytes = BitConverter.GetBytes(recipeElement);
            RecipeButton button = new RecipeButton();
            // On a little-endian machine ToolID is the top byte: 0x0102000000000005 decodes to
            // ToolID 1, SlipiStageID 2 and ButtonID 5.
            button.ToolID = bytes[7];
            button.SlipiStageID = bytes[6];
            button.ArmID = bytes[5];
            button.PadID = bytes[4];
            button.RowID = bytes[3];            
            byte[] buttonBytes = new byte[4] {bytes[0], bytes[1], bytes[2], 0};
            button.ButtonID = BitConverter.ToInt32 (buttonBytes, 0);
            return button;
        }

        public ulong Encode()
        {
            byte[] bytes = new byte[8];
            // Convert.ToByte throws OverflowException for values outside 0 to 255, including the
            // int.MinValue defaults of fields that were never set.
            bytes[7] = Convert.ToByte(ToolID);
            bytes[6] = Convert.ToByte(SlipiStageID);
            bytes[5] = Convert.ToByte(ArmID);
            bytes[4] = Convert.ToByte(PadID);
            bytes[3] = Convert.ToByte(RowID);
            byte[] buttonBytes = BitConverter.GetBytes(ButtonID);
            bytes[0] = buttonBytes[0];
            bytes[1] = buttonBytes[1];
            // Only the low three bytes of ButtonID are kept, so a value above 0xFFFFFF loses its
            // top byte.
            bytes[2] = buttonBytes[2];
            return BitConverter.ToUInt64(bytes, 0);
        }

        public override string ToString()
        {
            string rs = "Tool = " + ToolID;
            rs += ", SlipiStage = " + SlipiStageID;
            rs += ", Arm = " + ArmID;
            rs += ", Pad = " + PadID;
            rs += ", Row = " + RowID;
            rs += ", Button = " + ButtonID;
            return rs;
        }
    }
}
