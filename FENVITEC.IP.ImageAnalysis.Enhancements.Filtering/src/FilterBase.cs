/*
 * Defines the image enhancement filters: an abstract base plus concrete classes that each wrap one
 * AForge.NET imaging filter. Each concrete class passes a type, display name and description to
 * its constructor and builds a fresh AForge filter in GetFilter. AForgeFilterBase.Apply converts
 * the input to 24bpp RGB, checks that the filter accepts that pixel format, runs the filter, and
 * converts the result back to 24bpp. Clone makes deep copies by round-tripping through binary
 * serialization, which requires every class in the hierarchy to be marked Serializable.
 */
using System;
using System.Drawing;
using System.Security.Permissions;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.IO;
using AForge.Imaging.Filters;

using FENVITEC.Utils;


namespace FENVITEC.IP.ImageAnalysis.Enhancements.Filtering
{
	/// <summary>
	/// XmlInclude lets XmlSerializer write and read a FilterBase-typed value that holds any listed
	/// subclass; a subclass left off this list fails under that serializer. Every public property
	/// below is XmlIgnore, so XML output records little beyond which concrete type was stored.
	/// </summary>
	[Serializable]
	[
	XmlInclude(typeof(InvertFilter)),
	XmlInclude(typeof(HorizontalSobelFilter)),
	XmlInclude(typeof(IncreaseBrightnessFilter)),
	XmlInclude(typeof(AForgeFilterBase)),
	XmlInclude(typeof(MeanFilter)),
	XmlInclude(typeof(SharpenFilter)),
	XmlInclude(typeof(VerticalSobelFilter)),
	XmlInclude(typeof(BlurFilter)),
	XmlInclude(typeof(AdaptiveSmoothFilter)),
	XmlInclude(typeof(ColorEmbossFilter)),
	XmlInclude(typeof(ColorEmbossFilter2)),
	XmlInclude(typeof(ColorHorizontalSobelFilter)),
	XmlInclude(typeof(ColorVerticalSobelFilter)),
	XmlInclude(typeof(ConservativeSmoothFilter)),
	XmlInclude(typeof(ContrastNormalizeFilter)),
	XmlInclude(typeof(DecreaseBrightnessFilter)),
	XmlInclude(typeof(EmbossFilter)),
	XmlInclude(typeof(EmbossFilter2)),
	XmlInclude(typeof(GaussianBlurFilter)),
	XmlInclude(typeof(GaussianSharpenFilter)),
	XmlInclude(typeof(GreyscaleFilter)),
	XmlInclude(typeof(MedianFilter)),
	XmlInclude(typeof(SimplePosterizationFilter))
	]
	public abstract class FilterBase : ICloneable
	{
		private string name = "";
		private string description = "";
		private FilterType type;
		/// <summary>
		/// Target format for ConvertFormatIfNeeded; nothing here changes it, so every converted
		/// bitmap is 24bpp RGB.
		/// </summary>
		private PixelFormat fixedFormat = PixelFormat.Format24bppRgb;
		/// <summary>
		/// Set only by the five-argument constructor and otherwise false; exposed read-only for
		/// export code to consult.
		/// </summary>
		private bool tidyLeftDataEdgeOnExport;
		private bool tidyRightDataEdgeOnExport;
		
		//	- Constructor
		public FilterBase()
		{

		}

		/// <summary>
		/// Leaves both tidy-edge flags at their default of false.
		/// </summary>
		public FilterBase(
			FilterType type,
			string name,
			string description)
		{
			this.type = type;
			this.name = name;
			this.description = description;
		}

		public FilterBase(
			FilterType type,
			string name,
			string description,
			bool tidyLeftDataEdgeOnExport,
			bool tidyRightDataEdgeOnExport)
		{
			this.type = type;
			this.name = name;
			this.description = description;
			this.tidyLeftDataEdgeOnExport = tidyLeftDataEdgeOnExport;
			this.tidyRightDataEdgeOnExport = tidyRightDataEdgeOnExport;
		}

		[XmlIgnore]
		public FilterType Type
		{
			get {return type;}
			set {type = value;}
		}

		[XmlIgnore]
		public string Name
		{
			get {return name;}
			set {name = value;}
		}

		[XmlIgnore]
		public string Description
		{
			get{return description;}
			set{description = value;}
		}

		[XmlIgnore]
        public bool TidyLeftDataEdgeOnExport { get { return tidyLeftDataEdgeOnExport; } }

		[XmlIgnore]
        public bool TidyRightDataEdgeOnExport { get { return tidyRightDataEdgeOnExport; } }

		/// <summary>
		/// May return the same Bitmap instance it was given or a new one, so callers must use the
		/// return value.
		/// </summary>
		public abstract Bitmap Apply(Bitmap image);

		/// <summary>
		/// Returns the source itself when its format already matches, otherwise a new bitmap of the
		/// same size; e.g. a 640x480 Format8bppIndexed image comes back as a new 640x480
		/// Format24bppRgb copy. The source is not disposed here.
		/// </summary>
		protected Bitmap ConvertFormatIfNeeded(Bitmap source)
		{
			if (fixedFormat == source.PixelFormat)
			{
				//We do not need to convert the fixedFormat
				return source;
			}
			else
			{
				//If images has an oldformat for example Indexed8, we would have to 
				//create a new image with an appropriate format:
				Bitmap target = new Bitmap(source.Width, source.Height, fixedFormat);

				//Graphics class load 24 bpp RGB images without problems
				using (Graphics graphics = Graphics.FromImage(target))
				{
					// Paints the canvas white first so that areas the source leaves transparent
					// end up white rather than the blank canvas value.
					using (SolidBrush brush = new SolidBrush(Color.White))
					{
						graphics.FillRectangle(brush, new Rectangle(0, 0,
							target.Width, target.Height));
					}

					///Copy the source_img data into target on the graphics context:
					graphics.DrawImage(source, 0, 0, target.Width, target.Height);
				}

				//Collect the target image with the right format:
				return target;
			}
		}

		public override string ToString()
		{
			return name;
		}

		/// <summary>
		/// Forwards to the typed Clone so both entry points produce the same deep copy.
		/// </summary>
		object ICloneable.Clone()
		{
            return this.Clone();
		}

        /// <summary>
        /// Serializes this object and reads it straight back, giving an independent copy of all
        /// serializable fields, including subclass fields. Simple assembly style writes assembly
        /// names without version details.
        /// </summary>
        public FilterBase Clone()
        {
            FilterBase f = null;
            using(MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.AssemblyFormat = FormatterAssemblyStyle.Simple;
                bf.Serialize(stream, this);

                // Rewinds the stream; without this, Deserialize would start reading at the end of
                // the written data and fail.
                stream.Position = 0;

                f = bf.Deserialize(stream) as FilterBase;
            }
            return f;
        }
	}

	[Serializable]
	public abstract class AForgeFilterBase : FilterBase
	{
		public AForgeFilterBase(
			FilterType type,
			string name,
			string description)
			: base(
			type,
			name,
			description)
		{

		}

		public AForgeFilterBase(
			FilterType type,
			string name,
			string description,
			bool tidyLeftDataEdgeOnExport,
			bool tidyRightDataEdgeOnExport)
			: base(
			type,
			name,
			description,
			tidyLeftDataEdgeOnExport,
			tidyRightDataEdgeOnExport)
		{

		}

		public abstract IFilter GetFilter();

		/// <summary>
		/// Sequence is convert, format check, filter, convert. The returned bitmap may be the
		/// caller's own object, modified in place, or a new one.
		/// </summary>
		public override Bitmap Apply(Bitmap image)
		{
			try
			{
				// From here, image may refer to a converted copy rather than the caller's bitmap.
				image = ConvertFormatIfNeeded(image);

				// If the filter does not accept the format, the converted but unfiltered image is
				// returned, with no error raised.
				if (!CanPerformFilter(image))
				{
					return image;
				}

				// GetFilter builds a new AForge filter on each call, so no filter state carries
				// over between calls.
				IFilter f = GetFilter();
				// Convolution filters write into the bitmap directly. If the input was already
				// 24bpp, no copy was made, so the caller's bitmap is changed in place. Other
				// filters return a new bitmap.
				Convolution convFilt = f as Convolution;

				///if we have a convolution filter we can work inpalce with the filter
				if (convFilt != null)
					convFilt.ApplyInPlace(image);
				else
					image = f.Apply(image);
				// Converts again in case the filter produced a pixel format other than 24bpp.
				return ConvertFormatIfNeeded(image);
			}
			catch (Exception ex)
			{
				// Hands the failure and the filter's display name to TExceptionHandler, then
				// rethrows the original exception with its stack trace intact.
				string errString = string.Format(
					"Error initialising image enhancement: {0}.",
					Name);
				new TExceptionHandler(errString, ex);
				throw;
			}
		}

		/// <summary>
		/// Builds its own filter instance. Filters that do not implement IFilterInformation are
		/// assumed to handle any format. Otherwise, the pixel format must be a key in
		/// FormatTransalations.
		/// </summary>
		public bool CanPerformFilter(Bitmap image)
		{
			IFilter f = GetFilter();
			IFilterInformation fi = f as IFilterInformation;

			bool canDo = true;

			if (fi != null)
			{
				if (!fi.FormatTransalations.ContainsKey(image.PixelFormat))
					canDo = false;
			}

			return canDo;
		}
	}

	[Serializable]
	public class AdaptiveSmoothFilter : AForgeFilterBase
	{
		public AdaptiveSmoothFilter()
			: base(
			FilterType.AdaptiveSmooth,
			"Adaptive Smooth",
			"Noise removal, preserving edges"
			)
		{
			
		}

		public override IFilter GetFilter()
		{
			return new AdaptiveSmoothing();
		}
	}

	[Serializable]
	public class BlurFilter : AForgeFilterBase
	{
		public BlurFilter()
			: base(
			FilterType.Blur,
			"Blur",
			"Blur using nearby neaighbour pixel averaging"
			)
		{
			
		}

		public override IFilter GetFilter()
		{
			return new AForge.Imaging.Filters.Blur();
		}
	}

	[Serializable]
	public class ConservativeSmoothFilter : AForgeFilterBase
	{
		public ConservativeSmoothFilter()
			: base(
			FilterType.ConservativeSmooth,
			"Conservative Smooth",
			"Edge preserving noise reduction")
		{
		}

		public override IFilter GetFilter()
		{
			return new ConservativeSmoothing();
		}
	}

	[Serializable]
	public class ColorVerticalSobelFilter : AForgeFilterBase
	{
		public ColorVerticalSobelFilter()
			: base(
			FilterType.ColorVerticalSobel,
			"Color Vertical Sobel",
			"Enhance vertical edges, using Sobel operator")
		{
			
		}

		public override IFilter GetFilter()
		{
			// Weights 1,2,1 in the left column and -1,-2,-1 in the right column respond to
			// left-right intensity changes. The centre weight of 1 makes the kernel sum to 1, so a
			// flat area of value 100 gives a weighted sum of 100.
			int[,] kv = new int[3, 3];
			kv[0, 0] = 1; kv[0, 1] = 0; kv[0, 2] = -1;
			kv[1, 0] = 2; kv[1, 1] = 1; kv[1, 2] = -2;
			kv[2, 0] = 1; kv[2, 1] = 0; kv[2, 2] = -1;
			return new Convolution(kv);
		}
	}

	[Serializable]
	public class ColorHorizontalSobelFilter : AForgeFilterBase
	{
		public ColorHorizontalSobelFilter()
			: base(
			FilterType.ColorHorizontalSobel,
			"Color Horizontal Sobel",
			"Enhance horizontal edges, using Sobel operator")
		{
			
		}

		public override IFilter GetFilter()
		{
			// Weights -1,-2,-1 in the top row and 1,2,1 in the bottom row respond to top-bottom
			// intensity changes. The centre weight of 2 makes the kernel sum to 2, so a flat area
			// of value 100 gives a weighted sum of 200.
			int[,] kv = new int[3, 3];
			kv[0, 0] = -1; kv[0, 1] = -2; kv[0, 2] = -1;
			kv[1, 0] = 0; kv[1, 1] = 2; kv[1, 2] = 0;
			kv[2, 0] = 1; kv[2, 1] = 2; kv[2, 2] = 1;
			return new Convolution(kv);
		}
	}

	[Serializable]
	public class ColorEmbossFilter : AForgeFilterBase
	{
		public ColorEmbossFilter()
			: base(
			FilterType.ColorEmboss,
			"Color Emboss",
			"Enhance all edges"
			)
		{
			
		}

		public override IFilter GetFilter()
		{
			// A diagonal kernel with negative weights at the upper left and positive weights at
			// the lower right. Its weights sum to 2, so a flat area of value 50 gives a weighted
			// sum of 100.
			int[,] kv = new int[3, 3];
			kv[0, 0] = -1; kv[0, 1] = -2; kv[0, 2] = 0;
			kv[1, 0] = -1; kv[1, 1] = 2; kv[1, 2] = 1;
			kv[2, 0] = 0; kv[2, 1] = 2; kv[2, 2] = 1;
			return new Convolution(kv);
		}
	}

	[Serializable]
	public class ColorEmbossFilter2 : AForgeFilterBase
	{
		public ColorEmbossFilter2()
			: base(
			FilterType.ColorEmboss2,
			"Color Emboss2",
			"Enhance all edges (less aggressive)"
			)
		{
			
		}

		public override IFilter GetFilter()
		{
			// Same layout as ColorEmbossFilter with all magnitudes 1. The weights sum to 1, so a
			// flat area of value 50 keeps a weighted sum of 50.
			int[,] kv = new int[3, 3];
			kv[0, 0] = -1; kv[0, 1] = -1; kv[0, 2] = 0;
			kv[1, 0] = -1; kv[1, 1] = 1; kv[1, 2] = 1;
			kv[2, 0] = 0; kv[2, 1] = 1; kv[2, 2] = 1;
			return new Convolution(kv);
		}
	}

	[Serializable]
	public class ContrastNormalizeFilter : AForgeFilterBase
	{
		public ContrastNormalizeFilter()
			: base(
			FilterType.ContrastNormalize,
			"Contrast Normalize",
			"Linear contrast stretching"
			)
		{
		}

		public override IFilter GetFilter()
		{
			// Uses the library's default contrast stretch, with no settings exposed on this class.
			return new ContrastStretch();
		}
	}

	[Serializable]
	public class MedianFilter : AForgeFilterBase
	{
		public MedianFilter()
			: base(
			FilterType.Median,
			"Median",
			"Blur using immediate neighbour pixel averaging"
			)
		{
		}

		public override IFilter GetFilter()
		{
			return new AForge.Imaging.Filters.Median();
		}
	}

	[Serializable]
	public class SharpenFilter : AForgeFilterBase
	{
		public SharpenFilter()
			: base(
			FilterType.Sharpen,
			"Sharpen",
			"General sharpen"
			)
		{
			
		}

		public override IFilter GetFilter()
		{
			return new AForge.Imaging.Filters.Sharpen();
		}
	}

	[Serializable]
	public class DecreaseBrightnessFilter : AForgeFilterBase
	{
		public DecreaseBrightnessFilter()
			: base(
			FilterType.DecreaseBrightness,
			"Decrease Brightness",
			"Decrease image luminance"
			)
		{

		}

		public override IFilter GetFilter()
		{
			// Fixed brightness adjustment of -0.15; this class exposes no setting to change it.
			return new AForge.Imaging.Filters.BrightnessCorrection(-0.15);
		}
	}

	[Serializable]
	public class IncreaseBrightnessFilter : AForgeFilterBase
	{
		public IncreaseBrightnessFilter()
			: base(
			FilterType.IncreaseBrightness,
			"Increase Brightness",
			"Increase image luminance"
			)
		{

		}

		public override IFilter GetFilter()
		{
			// Fixed brightness adjustment of +0.15, the mirror of DecreaseBrightnessFilter.
			return new AForge.Imaging.Filters.BrightnessCorrection(+0.15);
		}
	}

	[Serializable]
	public class EmbossFilter2 : AForgeFilterBase
	{
		public EmbossFilter2()
			: base(
				FilterType.Emboss2,
				"Emboss2",
				"Detect all edges (less aggressive)"
			)
		{
			
		}

		public override IFilter GetFilter()
		{
			// Same kernel as ColorEmbossFilter, so its weights also sum to 2.
			int[,] kv = new int[3, 3];
			kv[0, 0] = -1; kv[0, 1] = -2; kv[0, 2] = 0;
			kv[1, 0] = -1; kv[1, 1] = 2; kv[1, 2] = 1;
			kv[2, 0] = 0; kv[2, 1] = 2; kv[2, 2] = 1;
			return new Convolution(kv);
		}
	}

	[Serializable]
	public class GaussianBlurFilter : AForgeFilterBase
	{
		public GaussianBlurFilter()
			: base(
			FilterType.GaussianBlur,
			"Gaussian Blur",
			"Blur using Gaussian function"
			)
		{

		}

		public override IFilter GetFilter()
		{
			// Uses the library's default Gaussian parameters.
			return new AForge.Imaging.Filters.GaussianBlur();
		}
	}

	[Serializable]
	public class MeanFilter : AForgeFilterBase
	{
		public MeanFilter()
			: base(
			FilterType.Mean,
			"Mean",
			"Blur using immediate neighbour pixel averaging"
			)
		{

		}

		public override IFilter GetFilter()
		{
			return new AForge.Imaging.Filters.Mean();
		}
	}

	[Serializable]
	public class GaussianSharpenFilter : AForgeFilterBase
	{
		public GaussianSharpenFilter()
			: base(
			FilterType.GaussianSharpen,
			"Gaussian Sharpen",
			"Sharpen using Gaussian function"
			)
		{

		}

		public override IFilter GetFilter()
		{
			// Uses the library's default Gaussian sharpening parameters.
			return new AForge.Imaging.Filters.GaussianSharpen();
		}
	}

	[Serializable]
	public class EmbossFilter : AForgeFilterBase
	{
		public EmbossFilter()
			: base(
				FilterType.Emboss,
				"Emboss",
				"Detect all edges"
			)
		{
			
		}

		public override IFilter GetFilter()
		{
			// Same kernel as ColorEmbossFilter and EmbossFilter2, so it gives the same output for
			// the same input.
			int[,] kv = new int[3, 3];
			kv[0, 0] = -1; kv[0, 1] = -2; kv[0, 2] = 0;
			kv[1, 0] = -1; kv[1, 1] = 2; kv[1, 2] = 1;
			kv[2, 0] = 0; kv[2, 1] = 2; kv[2, 2] = 1;
			return new Convolution(kv);
		}
	}

	[Serializable]
	public class SimplePosterizationFilter : AForgeFilterBase
	{
		public SimplePosterizationFilter()
			: base(
			FilterType.SimplePosterization,
			"SimplePosterization",
			"Simple Posterization of image"
			)
		{

		}

		/// <summary>
		/// Uses the library's default posterization settings, with none exposed on this class.
		/// </summary>
		public override IFilter GetFilter()
		{
			//http://en.wikipedia.org/wiki/Posterization
			return new AForge.Imaging.Filters.SimplePosterization();
		}
	}
}
