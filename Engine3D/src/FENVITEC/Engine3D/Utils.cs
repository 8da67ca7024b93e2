/*
 * Paints a two-colour gradient over the whole viewport with immediate-mode OpenGL calls bound from
 * opengl32.dll, and converts .NET strings to unmanaged ANSI character pointers. DrawBackground
 * saves the enable, depth and pixel state and turns off features such as blending, lighting, fog
 * and texturing. It then replaces both matrices with a unit-square orthographic view, draws one
 * quad, and restores the matrices and state. It needs a current OpenGL context on the calling
 * thread.
 */
namespace FENVITEC.Engine3D
{
    using System;
    using System.Runtime.InteropServices;

    unsafe class Utils
    {
        const uint GL_PIXEL_MODE_BIT = 0x00000020;
        const uint GL_DEPTH_BUFFER_BIT = 0x00000100;
        const uint GL_ENABLE_BIT = 0x00002000;

        const uint GL_QUADS = 0x0007;
        const uint GL_POLYGON_SMOOTH = 0x0B41;
        const uint GL_POLYGON_STIPPLE = 0x0B42;
        const uint GL_LIGHTING = 0x0B50;
        const uint GL_FOG = 0x0B60;
        const uint GL_DEPTH_TEST = 0x0B71;
        const uint GL_STENCIL_TEST = 0x0B90;
        const uint GL_ALPHA_TEST = 0x0BC0;
        const uint GL_DITHER = 0x0BD0;
        const uint GL_BLEND = 0x0BE2;
        const uint GL_LOGIC_OP = 0x0BF1;
        const uint GL_TEXTURE_1D = 0x0DE0;
        const uint GL_TEXTURE_2D = 0x0DE1;
        const uint GL_MODELVIEW = 0x1700;
        const uint GL_PROJECTION = 0x1701;

        const byte GL_FALSE = 0;
        const byte GL_TRUE = 1;

        public static sbyte* GetChars(string @string)
        {
            // The memory comes from Marshal.StringToHGlobalAnsi and belongs to the caller, who
            // must release it with Marshal.FreeHGlobal. A null string gives a null pointer.
            IntPtr p = Marshal.StringToHGlobalAnsi(@string);
            return (sbyte*)p.ToPointer();
        }

        /// <summary>
        /// start and end must each point to at least three floats, which glColor3fv reads as red,
        /// green and blue.
        /// </summary>
        public static void DrawBackground(float* start, float* end)
        {
            glPushAttrib(GL_ENABLE_BIT | GL_DEPTH_BUFFER_BIT | GL_PIXEL_MODE_BIT);
            glDisable(GL_ALPHA_TEST);
            glDisable(GL_BLEND);
            glDisable(GL_DEPTH_TEST);
            glDisable(GL_DITHER);
            glDisable(GL_FOG);
            glDisable(GL_LIGHTING);
            glDisable(GL_LOGIC_OP);
            glDisable(GL_POLYGON_SMOOTH);
            glDisable(GL_POLYGON_STIPPLE);
            glDisable(GL_STENCIL_TEST);
            glDisable(GL_TEXTURE_1D);
            glDisable(GL_TEXTURE_2D);
            // With depth writes off and depth testing disabled, the quad covers the window without
            // hiding geometry drawn after it.
            glDepthMask(GL_FALSE);
            glMatrixMode(GL_MODELVIEW);
            glPushMatrix();
            glLoadIdentity();
            glMatrixMode(GL_PROJECTION);
            glPushMatrix();
            glLoadIdentity();
            // Maps 0 to 1 in x and y onto the full viewport, so the quad from (0,0) to (1,1) fills
            // the window whatever its size.
            glOrtho(0, 1, 0, 1, 0, 1);
            glBegin(GL_QUADS);
            // The bottom vertices take the start colour and the top vertices the end colour,
            // giving a bottom-to-top blend when smooth shading is active.
            glColor3fv(start);
            glVertex2i(0, 0);
            glVertex2i(1, 0);
            glColor3fv(end);
            glVertex2i(1, 1);
            glVertex2i(0, 1);
            glEnd();
            glDepthMask(GL_TRUE);
            // This pop runs in projection mode and restores the projection matrix. The mode is
            // then switched so the second pop restores the modelview matrix, matching the mode in
            // which each matrix was pushed.
            glPopMatrix();
            glMatrixMode(GL_MODELVIEW);
            glPopMatrix();
            glPopAttrib();
        }

        [DllImport("opengl32.dll")]
        static extern void glPushAttrib(uint mask);

        [DllImport("opengl32.dll")]
        static extern void glPopAttrib();

        [DllImport("opengl32.dll")]
        static extern void glDisable(uint cap);

        [DllImport("opengl32.dll")]
        static extern void glDepthMask(byte flag);

        [DllImport("opengl32.dll")]
        static extern void glMatrixMode(uint mode);

        [DllImport("opengl32.dll")]
        static extern void glPushMatrix();

        [DllImport("opengl32.dll")]
        static extern void glPopMatrix();

        [DllImport("opengl32.dll")]
        static extern void glLoadIdentity();

        [DllImport("opengl32.dll")]
        static extern void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar);

        [DllImport("opengl32.dll")]
        static extern void glBegin(uint mode);

        [DllImport("opengl32.dll")]
        static extern void glEnd();

        [DllImport("opengl32.dll")]
        static extern void glColor3fv(float* v);

        [DllImport("opengl32.dll")]
        static extern void glVertex2i(int x, int y);
    }
}
