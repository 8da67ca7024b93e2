// Stand-in for AForge.Imaging (not served by any registry here): convolution filters that the suite calls.
using System;

namespace AForge.Imaging.Filters
{
    /// <summary>
    /// Convolves each colour channel with a square kernel of odd size (kernel[row, column]); the sum
    /// is divided by the divisor, 1 unless a subclass sets it, and clipped to 0..255. Pixels beyond
    /// the image edge repeat the edge pixel.
    /// </summary>
    public class Convolution : PixelFilter
    {
        private readonly int[,] kernel;
        private readonly int divisor;

        public Convolution(int[,] kernel) : this(kernel, 1)
        {
        }

        protected Convolution(int[,] kernel, int divisor)
        {
            if (kernel.GetLength(0) != kernel.GetLength(1) || kernel.GetLength(0) % 2 == 0)
                throw new ArgumentException("The kernel must be square, with an odd size.");
            this.kernel = kernel;
            this.divisor = divisor == 0 ? 1 : divisor;
        }

        protected override bool Accepts32bpp
        {
            get { return true; }
        }

        protected override void Process(byte[] src, byte[] dst, int width, int height, int stride)
        {
            int size = kernel.GetLength(0), r = size / 2;
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    for (int c = 0; c < 3; c++)
                    {
                        long sum = 0;
                        for (int i = 0; i < size; i++)
                            for (int j = 0; j < size; j++)
                                sum += kernel[i, j] * src[At(x + j - r, y + i - r, c, width, height, stride)];
                        dst[y * stride + x * 3 + c] = Clip((double)sum / divisor);
                    }
        }

        protected static int Sum(int[,] kernel)
        {
            int s = 0;
            foreach (int k in kernel) s += k;
            return s;
        }

        /// <summary>Integer 5x5 Gaussian kernel (sigma 1.4), scaled so that its corners are 1.</summary>
        protected static int[,] Gaussian()
        {
            const double sigma = 1.4;
            int[,] k = new int[5, 5];
            double corner = Math.Exp(-8 / (2 * sigma * sigma));
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 5; j++)
                    k[i, j] = (int)Math.Round(Math.Exp(-((i - 2) * (i - 2) + (j - 2) * (j - 2)) / (2 * sigma * sigma)) / corner);
            return k;
        }
    }

    /// <summary>Weighted average over the 5x5 neighbourhood.</summary>
    public class Blur : Convolution
    {
        private static readonly int[,] K =
        {
            { 1, 2, 3, 2, 1 },
            { 2, 4, 6, 4, 2 },
            { 3, 6, 9, 6, 3 },
            { 2, 4, 6, 4, 2 },
            { 1, 2, 3, 2, 1 }
        };

        public Blur() : base(K, Sum(K))
        {
        }
    }

    /// <summary>Plain average over the 3x3 neighbourhood.</summary>
    public class Mean : Convolution
    {
        private static readonly int[,] K = { { 1, 1, 1 }, { 1, 1, 1 }, { 1, 1, 1 } };

        public Mean() : base(K, 9)
        {
        }
    }

    /// <summary>Laplacian sharpening: the centre pixel less its four neighbours, weights adding up to 1.</summary>
    public class Sharpen : Convolution
    {
        private static readonly int[,] K = { { 0, -1, 0 }, { -1, 5, -1 }, { 0, -1, 0 } };

        public Sharpen() : base(K, 1)
        {
        }
    }

    /// <summary>Gaussian-weighted average over the 5x5 neighbourhood.</summary>
    public class GaussianBlur : Convolution
    {
        public GaussianBlur() : this(Gaussian())
        {
        }

        private GaussianBlur(int[,] k) : base(k, Sum(k))
        {
        }
    }

    /// <summary>Unsharp masking: twice the pixel less its Gaussian blur.</summary>
    public class GaussianSharpen : Convolution
    {
        public GaussianSharpen() : this(Gaussian())
        {
        }

        private GaussianSharpen(int[,] g) : this(SharpenKernel(g), Sum(g))
        {
        }

        private GaussianSharpen(int[,] k, int divisor) : base(k, divisor)
        {
        }

        private static int[,] SharpenKernel(int[,] g)
        {
            int[,] k = new int[5, 5];
            for (int i = 0; i < 5; i++)
                for (int j = 0; j < 5; j++)
                    k[i, j] = -g[i, j];
            k[2, 2] += 2 * Sum(g);
            return k;
        }
    }
}
