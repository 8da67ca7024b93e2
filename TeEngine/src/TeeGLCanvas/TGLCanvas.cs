/*
 * Draws chart primitives for a 3D canvas by issuing OpenGL and GLU immediate-mode calls against a
 * Windows device context. Projection stores the viewport size, the chart centre and the depth.
 * DoProjection then builds the projection matrix, and InitMatrix clears the buffers and builds the
 * modelview matrix. The drawing methods send vertices in canvas coordinates with Y and Z negated,
 * so canvas Y grows downward and canvas Z grows away from the viewer. Several pieces of state
 * carry across calls: the pen position used by MoveTo and LineTo, one lazily created GLU quadric
 * shared by cylinders, cones, disks and spheres, a cache of font display lists, and the opacity
 * set between BeginBlending and EndBlending.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;


namespace TeeGLCanvas
{
  public partial class TGLCanvas : TeCanvas.TTeeCanvas3D
  {
    /// <summary>
    /// Clear colour that InitMatrix passes to glClearColor; it is written by SetBackColor.
    /// </summary>
    internal TColor FBackColor;
    internal TeCanvas.TCanvasBackMode FBackMode;
    /// <summary>
    /// Maximum depth given to Projection. DoProjection sizes the far plane as 400·(FDepth+1), and
    /// InitMatrix shifts the scene by half of it so the depth range is centred on the rotation
    /// pivot. DisableRotation sets it to 0, and it stays 0 until the next Projection.
    /// </summary>
    internal int FDepth;
    /// <summary>
    /// Text alignment flags handed to SetTextAlign. TextOut3D subtracts 8 from values of 8 or more
    /// and compares the rest with TA_CENTER and TA_RIGHT.
    /// </summary>
    internal int FTextAlign;
    /// <summary>
    /// FWidth and FHeight are the viewport size in pixels, taken from the Bounds rectangle in
    /// Projection. They feed glViewport, the orthographic extents, the perspective aspect ratio,
    /// and the Y flip in Calculate3DPosition and DisableRotation.
    /// </summary>
    internal int FWidth;
    internal int FHeight;
    /// <summary>
    /// Single handler raised at the end of InitMatrix, after the clear and all modelview
    /// transforms, so it can add GL state on top of the finished matrix.
    /// </summary>
    internal TNotifyEvent FOnInit;
    /// <summary>
    /// Device context used for SwapBuffers and for building font display lists; GetHandle and
    /// GetDCHandle both return it.
    /// </summary>
    internal IntPtr DeviceContext;
    internal IntPtr RenderContext;
    /// <summary>
    /// Current pen position in canvas coordinates. MoveTo and MoveTo3D set it; LineTo and LineTo3D
    /// draw from it and then move it to the end point. LineTo leaves PenZ unchanged and draws at GL
    /// depth 0 whatever PenZ holds.
    /// </summary>
    internal int PenX;
    internal int PenY;
    internal int PenZ;
    /// <summary>
    /// Chooses perspective over orthographic projection unless View3DOptions.Orthogonal is set. It
    /// also turns on the Tilt, Elevation and Rotation transforms in InitMatrix and lets
    /// PerspectiveFactor scale the zoom.
    /// </summary>
    internal bool Is3D;
    /// <summary>
    /// Number of FontCache slots in use. InitOpenGLFont fills the slot at this index, and
    /// DeleteFont frees the display lists of every slot below it and resets the count to zero.
    /// </summary>
    internal int INumFonts;
    /// <summary>
    /// Eleven cached fonts. Each entry holds the base display-list number (Offset) of its glyph
    /// lists plus the name, weight and style of the GDI font they were built from.
    /// </summary>
    internal TGLFontCache[] FontCache = new TGLFontCache[11];
    /// <summary>
    /// True by default; changing it through SetUseBuffer discards fonts and textures.
    /// </summary>
    internal bool FUseBuffer;
    internal TCanvas IDestCanvas;
    /// <summary>
    /// When set, SetPen leaves the GL line width alone and ShowImage discards textures after
    /// swapping buffers.
    /// </summary>
    internal bool IDrawToBitmap;
    /// <summary>
    /// Last value read by CheckGLError; zero means no error was pending.
    /// </summary>
    internal uint FSavedError;
    /// <summary>
    /// GLU quadric created on first use by Quadric() and deleted in Dispose; zero means it has not
    /// been created yet.
    /// </summary>
    internal IntPtr FQuadric;
    /// <summary>
    /// Mirrors the last SetAntiAlias call, so EndBlending keeps GL_BLEND enabled while smoothing
    /// still needs it.
    /// </summary>
    internal bool IAntiAlias;
    /// <summary>
    /// True while SetBrushBitmap has switched on texture coordinates for the shared quadric;
    /// EndBrushBitmap turns them off and clears the flag.
    /// </summary>
    internal bool IQuadricTexture;
    /// <summary>
    /// Opacity from 0 to 1 derived in BeginBlending; 30 percent transparency gives 0.7. EndBlending
    /// and the constructor set it back to 1.
    /// </summary>
    protected internal float ITransp;
    /// <summary>
    /// Polygon fill mode applied by Projection through SetDrawStyle. Surface3D overrides it for one
    /// surface and restores it afterwards.
    /// </summary>
    public TeCanvas.TTeeCanvasSurfaceStyle DrawStyle;
    /// <summary>
    /// Extrusion depth passed to wglUseFontOutlines when glyph lists are built. When it is
    /// positive, TextOut3D enables back-face culling around the text.
    /// </summary>
    public int FontExtrusion;
    /// <summary>
    /// Picks how CreateFontOutlines builds glyph lists: fsBitmap uses wglUseFontBitmaps, fsOutline
    /// builds line outlines, and any other value builds filled polygons.
    /// </summary>
    public TGLFontStyle FontStyle;
    /// <summary>
    /// Selects smooth or flat shading, and matching quadric normals, in InitMatrix.
    /// </summary>
    public bool ShadeQuality;
    /// <summary>
    /// Returns 2 × max(1, Zoom) × PerspectiveFactor. Zoom 100 in 3D perspective at Perspective 15
    /// gives 2·100·0.15 = 30, while orthogonal or 2D gives 200. DoProjection and InitMatrix both
    /// divide by it, so larger values shrink the projected extents and bring the scene closer.
    /// </summary>
    internal double CalcZoom()
    {
      double result;
      result = 2.0D * Borland.Vcl.Units.Math.Max(1, View3DOptions.Zoom) * PerspectiveFactor(this);
      return result;
    }

    /// <summary>
    /// NumTextures is a static member of the unit class, so resetting it here affects every canvas
    /// that shares it.
    /// </summary>
    internal void DeleteTextures()
    {
      TeeGLCanvas.Units.TeeGLCanvas.NumTextures = 0;
    }

    /// <summary>
    /// Replaces the projection matrix with an orthographic or a perspective one and switches depth
    /// testing to match. It leaves the matrix mode on GL_PROJECTION, so InitMatrix must run
    /// afterwards to select the modelview matrix.
    /// </summary>
    internal void DoProjection()
    {
      int AFar;
      double w;
      double h;
      double ratio;
      {
        OpenGL2.Units.OpenGL2.glMatrixMode(OpenGL2.Units.OpenGL2.GL_PROJECTION);
        OpenGL2.Units.OpenGL2.glLoadIdentity();
        // The far distance grows with the chart depth: FDepth 0 gives 400 and FDepth 99 gives
        // 40000.
        AFar = (int)Math.Round(400.0D * (FDepth + 1));
        // Orthographic path: half the viewport in each direction, scaled by 100/CalcZoom. For an
        // 800×600 viewport with CalcZoom 200 the ratio is 0.5, so X spans -200..200 and Y spans
        // -150..150. Depth testing is off here, so later primitives draw over earlier ones.
        if (!Is3D || View3DOptions.Orthogonal)
        {
          w = (double)FWidth * 0.5D;
          h = (double)FHeight * 0.5D;
          ratio = 100.0D / CalcZoom();
          OpenGL2.Units.OpenGL2.glOrtho(-w * ratio, w * ratio, -h * ratio, h * ratio, -0.1D, ratio * 2.0D * AFar);
          OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_DEPTH_TEST);
        }
        else
        {
          OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_DEPTH_TEST);
          // The ratio is clamped to at least 1, so under strong zoom the far plane never falls
          // below half of AFar. CalcZoom 30 gives a ratio of about 3.33 and a far plane of
          // 0.5·3.33·AFar.
          ratio = 100 / CalcZoom();
          if (ratio < 1) ratio = 1;
          // The vertical field of view is half the Perspective setting, with values below 6
          // treated as 6, so it is never narrower than 3 degrees.
          double fovy = 0.5 * Math.Max(6, View3DOptions.Perspective);
          OpenGL2.Units.OpenGL2.gluPerspective(fovy, (double)FWidth / FHeight, 10.1, 0.5 * ratio * AFar);
        }
      }
    }

    #region internal uint FindTexture(TBitmap ABitmap)
    internal uint FindTexture(TBitmap ABitmap)
    {
      uint result;
      result = 0U;
      return result;
    }
    #endregion
    #region internal int FontWeight()
    /// <summary>
    /// Tests the fsBold bit of the font style set. The result goes to CreateFont and is also stored
    /// in FontCache as part of the font's identity.
    /// </summary>
    internal int FontWeight()
    {
      int result;
      if (((int)Font.Style & (1 << (int)TFontStyle.fsBold)) != 0)
        result = Borland.Vcl.Units.Windows.FW_BOLD;
      else
        result = Borland.Vcl.Units.Windows.FW_NORMAL;
      return result;
    }
    #endregion
    #region internal IntPtr GetDCHandle(void)
    internal IntPtr GetDCHandle()
    {
      IntPtr result;
      result = DeviceContext;
      return result;
    }
    #endregion


    /// <summary>
    /// Clears the colour and depth buffers and builds the modelview matrix for the frame.
    /// Projection calls it after DoProjection and after setting FXCenter, FYCenter and FDepth, all
    /// of which it reads.
    /// </summary>
    internal void InitMatrix()
    {
      TColor tmpColor;
      int vOffstH;
      int vOffstV;
      double vZoomLevel;
      {
        // ColorToRGB resolves system colour values to plain RGB before the channels are split.
        // Each 0..255 channel becomes 0..1, so 128 turns into about 0.502.
        tmpColor = (TColor)Borland.Vcl.Units.Graphics.ColorToRGB(FBackColor);
        OpenGL2.Units.OpenGL2.glClearColor(
          (float)(Borland.Vcl.Units.Windows.GetRValue((uint)tmpColor) * (1.0 / 255)),
          (float)(Borland.Vcl.Units.Windows.GetGValue((uint)tmpColor) * (1.0 / 255)),
          (float)(Borland.Vcl.Units.Windows.GetBValue((uint)tmpColor) * (1.0 / 255)), 1.0F);
        // glClear is subject to dithering, so dithering is switched off for the clear and back on
        // for normal drawing.
        OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_DITHER);
        OpenGL2.Units.OpenGL2.glClear(OpenGL2.Units.OpenGL2.GL_DEPTH_BUFFER_BIT |
          OpenGL2.Units.OpenGL2.GL_COLOR_BUFFER_BIT);
        OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_DITHER);
        OpenGL2.Units.OpenGL2.glMatrixMode(OpenGL2.Units.OpenGL2.GL_MODELVIEW);
        OpenGL2.Units.OpenGL2.glLoadIdentity();
        var v = View3DOptions;
        vOffstH = v.HorizOffset;
        vOffstV = v.VertOffset;
        vZoomLevel = CalcZoom();
        // Pans by the view offsets, with the vertical offset negated because canvas Y points down.
        // It then pushes the scene back by 80000/CalcZoom: CalcZoom 200 moves it to Z -400, and
        // CalcZoom 30 to about -2667.
        OpenGL2.Units.OpenGL2.glTranslatef((float)vOffstH, (float)-vOffstV, (float)(-80000 / vZoomLevel));
        if (ShadeQuality) OpenGL2.Units.OpenGL2.glShadeModel(OpenGL2.Units.OpenGL2.GL_SMOOTH);
        else OpenGL2.Units.OpenGL2.glShadeModel(OpenGL2.Units.OpenGL2.GL_FLAT);

        var v2 = View3DOptions;
        // OpenGL multiplies each new rotation on the right, so vertices are turned first about Y
        // by Rotation, then about X by the negated Elevation, and last about Z by Tilt.
        if (Is3D)
        {
          OpenGL2.Units.OpenGL2.glRotatef((float)v2.Tilt, 0, 0, 1);
          OpenGL2.Units.OpenGL2.glRotatef((float)-v2.ElevationFloat, 1, 0, 0);
          OpenGL2.Units.OpenGL2.glRotatef((float)v2.RotationFloat, 0.0F, 1.0F, 0.0F);
        }
        // Moves the chart centre to the origin so the rotations above pivot around it, offset by
        // RotationCenter. X moves by -FXCenter, Y by +FYCenter because vertex Y is negated, and Z
        // by half the depth so canvas depths 0..FDepth straddle the pivot.
        OpenGL2.Units.OpenGL2.glTranslatef((float)(-FXCenter + RotationCenter.X), (float)(FYCenter + RotationCenter.Y),
          (float)(RotationCenter.Z + 0.5 * FDepth));
        // Quadric normals follow the shading choice; Quadric() creates the shared quadric here if
        // this is its first use.
        if (ShadeQuality)
          OpenGL2.Units.OpenGL2.gluQuadricNormals(Quadric(), OpenGL2.Units.OpenGL2.GL_SMOOTH);
        else
          OpenGL2.Units.OpenGL2.gluQuadricNormals(Quadric(), OpenGL2.Units.OpenGL2.GL_FLAT);
        // The handler runs last, with the modelview matrix still current.
        if (FOnInit != null) FOnInit(this);
      }
    }

    /// <summary>
    /// Emits one quad facing +Z whose texture coordinates span the whole texture, with (0,0) at the
    /// top-left corner and (1,1) at the bottom-right. The caller sets colour and texture first.
    /// </summary>
    internal void InternalRectangle(TRect Rect)
    {
      OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_QUADS);
      OpenGL2.Units.OpenGL2.glNormal3i(0, 0, 1);
      OpenGL2.Units.OpenGL2.glTexCoord2f(0, 0);
      OpenGL2.Units.OpenGL2.glVertex2i(Rect.Left, -Rect.Top);
      OpenGL2.Units.OpenGL2.glTexCoord2f(0, 1);
      OpenGL2.Units.OpenGL2.glVertex2i(Rect.Left, -Rect.Bottom);
      OpenGL2.Units.OpenGL2.glTexCoord2f(1.0F, 1);
      OpenGL2.Units.OpenGL2.glVertex2i(Rect.Right, -Rect.Bottom);
      OpenGL2.Units.OpenGL2.glTexCoord2f(1.0F, 0);
      OpenGL2.Units.OpenGL2.glVertex2i(Rect.Right, -Rect.Top);
      OpenGL2.Units.OpenGL2.glEnd();
    }

    /// <summary>
    /// Creates the GLU quadric on the first call and returns the same handle afterwards. Its draw
    /// style, orientation and texture flags are shared by every GLU shape in this class, so callers
    /// that change them put back GLU_FILL or GLU_OUTSIDE when done.
    /// </summary>
    internal IntPtr Quadric()
    {
      IntPtr result;
      if (FQuadric == IntPtr.Zero)
        FQuadric = OpenGL2.Units.OpenGL2.gluNewQuadric();
      result = FQuadric;
      return result;
    }

    /// <summary>
    /// Draws a cylinder or cone with GLU inside its own pushed matrix. gluCylinder grows along
    /// local +Z from radius RP to radius r, so with ConePercent below 100 the narrow end is where
    /// the translate puts the local origin.
    /// </summary>
    internal void InternalCylinder(bool Vertical, int Left, int Top, int Right, int Bottom, int Z0, int Z1,
      bool Dark3D, int ConePercent)
    {
      int r;
      bool Ch;
      int H;
      int RP;
      {
        OpenGL2.Units.OpenGL2.glPushMatrix();
        // The radius starts at half the Z extent and is capped at half the size across the axis.
        // With Left 10, Right 30, Z0 0, Z1 40 and a vertical shape, r starts at 20 and is capped
        // to (30-10)/2 = 10.
        r=Math.Abs(Z1-Z0)/2;
        // Ch records that Left/Right or Top/Bottom arrived reversed. After the swaps it makes the
        // shape start from the opposite end, so a reversed cone points the other way. A reversed Z
        // range is swapped without setting Ch.
        Ch=false;
        if (Left>Right) {
          Ch=true;
          var t=Left; Left=Right; Right=t;
        }
        if (Top>Bottom){
          Ch=true;
          var t = Top; Top=Bottom; Bottom=t;
        }
        if (Z0>Z1)
        {
          var t = Z0; Z0=Z1; Z1=t;
        }
        if (Vertical)
        {
          if ((Right-Left)/2>r)
            r=r;
          else
            r=(Right-Left)/2;
          if (Ch)
          {
            // Rotating 270 degrees about X turns local +Z into GL +Y, so the shape starts at the
            // bottom edge and grows upward. The 90 degree turn below maps +Z to -Y and grows the
            // shape downward from the top edge.
            OpenGL2.Units.OpenGL2.glTranslatef((Left+Right)/2,-Bottom,-(Z0+Z1)/2);
            OpenGL2.Units.OpenGL2.glRotatef(270f, 1, 0, 0);
          }
          else
          {
            OpenGL2.Units.OpenGL2.glTranslatef((Left+Right)/2,-Top,-(Z0+Z1)/2);
            OpenGL2.Units.OpenGL2.glRotatef(90f, 1.0F, 0.0F, 0.0F);
          }
          H=Bottom-Top;
        }
        else
        {
          if ((Bottom-Top)/2>r)
            r=r;
          else
            r=(Bottom-Top)/2;
          if (Ch)
          {
            // Rotating 90 degrees about Y turns local +Z into GL +X, so the shape grows from the
            // left edge. The 270 degree turn below grows it from the right edge toward the left.
            OpenGL2.Units.OpenGL2.glTranslatef(Left,-(Top+Bottom)/2,-(Z0+Z1)/2);
            OpenGL2.Units.OpenGL2.glRotatef(90f,0,1,0);
          }
          else
          {
            OpenGL2.Units.OpenGL2.glTranslatef(Right,-(Top+Bottom)/2,-(Z0+Z1)/2);
            OpenGL2.Units.OpenGL2.glRotatef(270f,0,1,0);
          }
          H=Right-Left;
        }

        // RP is the radius at the start end: ConePercent 50 with r 10 gives 5, and 0 gives a
        // point.
        if (ConePercent==100)
          RP=r;
        else
          RP = (int)Math.Round(0.01*ConePercent* r);

        // The number of sides is capped at six per unit of radius, so r 2 gives at most 12 sides.
        var N=Borland.Vcl.Units.Math.Min(TeCanvas.Units.TeCanvas.TeeNumCylinderSides,r*6);

        if (Brush.Style!=TBrushStyle.bsClear)
        {
          // Back-face culling is enabled for the solid body and caps and turned off again before
          // the outline.
          OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_CULL_FACE);
          SetColor(Brush.Color);
          SetBrushBitmap();
          OpenGL2.Units.OpenGL2.gluCylinder(Quadric(),RP,r,H,N,TeeGLCanvas.Units.TeeGLCanvas.TeeCylinderStacks);
          EndBrushBitmap();
          // Caps are drawn only for a full cylinder. The first disk lies at the start end facing
          // -Z, so its orientation is flipped to GLU_INSIDE. The second disk is moved to height H
          // with the normal orientation restored.
          if (ConePercent==100)
          {
            OpenGL2.Units.OpenGL2.gluQuadricOrientation(Quadric(), OpenGL2.Units.OpenGL2.GLU_INSIDE);
            OpenGL2.Units.OpenGL2.gluDisk(Quadric(),0,RP,N,TeeGLCanvas.Units.TeeGLCanvas.TeeCylinderStacks);
            OpenGL2.Units.OpenGL2.gluQuadricOrientation(Quadric(), OpenGL2.Units.OpenGL2.GLU_OUTSIDE);
            OpenGL2.Units.OpenGL2.glPushMatrix();
            OpenGL2.Units.OpenGL2.glTranslated(0,0,H);
            OpenGL2.Units.OpenGL2.gluDisk(Quadric(),0,RP,N,TeeGLCanvas.Units.TeeGLCanvas.TeeCylinderStacks);
            OpenGL2.Units.OpenGL2.glPopMatrix();
          }
          OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_CULL_FACE);
        }

        if (Pen.Style!=TPenStyle.psClear)
        {
          SetPen();
          OpenGL2.Units.OpenGL2.gluQuadricDrawStyle(Quadric(),OpenGL2.Units.OpenGL2.GLU_LINE);

          // The outline is a wire cylinder half a unit larger in each radius and in height, with 6
          // stacks, drawn in GLU_LINE style. Fill style is restored afterwards for other quadric
          // users.
          OpenGL2.Units.OpenGL2.gluCylinder(Quadric(),
            RP+0.5,
            r+0.5,
            H+0.5,
            N,
            6);

          OpenGL2.Units.OpenGL2.gluQuadricDrawStyle(Quadric(),OpenGL2.Units.OpenGL2.GLU_FILL);
        }
        OpenGL2.Units.OpenGL2.glPopMatrix();
      }
    }

    /// <summary>
    /// Builds the glyph display lists for one FontCache slot, starting at the slot's Offset, from
    /// the font currently selected into the device context. fsOutline uses WGL_FONT_LINES (0),
    /// fsBitmap uses wglUseFontBitmaps for characters from 32 on, and any other style uses
    /// WGL_FONT_POLYGONS (1). When a call fails, its Win32 error code is copied into the index
    /// state.
    /// </summary>
    protected internal void CreateFontOutlines(int Index)
    {
      IndexState fontState = new IndexState();
      fontState.Index=Index;
      switch (FontStyle)
      {
        case TGLFontStyle.fsOutline:CreateOutlines(ref fontState,this,0); break;
        case TGLFontStyle.fsBitmap:
          {
            if (Borland.Vcl.Units.Windows.wglUseFontBitmaps(GetDCHandle(), 32, 224
              ,(uint)FontCache[fontState.Index].Offset)
              ==(LongBool)0)
              fontState.tmp= (int) Borland.Vcl.Units.Windows.GetLastError();
            break;
          }
        default: CreateOutlines(ref fontState,this,1); break;
      }
    }

    /// <summary>
    /// Creates a temporary GDI font matching Font, selects it into the device context and builds
    /// the display lists for slot INumFonts. It then restores the previous object and records the
    /// name, weight and style the slot was built from. Height -12 asks CreateFont for a character
    /// height of 12 logical units; TextOut3D later scales the glyphs by Font.Size.
    /// </summary>
    protected internal void InitOpenGLFont()
    {
      var U = ((int)Font.Style & (1 << (int)TFontStyle.fsItalic)) != 0;
      var V = ((int)Font.Style & (1 << (int)TFontStyle.fsUnderline)) != 0;
      var X = ((int)Font.Style & (1 << (int)TFontStyle.fsStrikeOut)) != 0;
      var P = Borland.Vcl.Units.Windows.CreateFont(-12, 0, 0, 0,
        FontWeight(), (uint)(U ? 1 : 0), (uint)(V ? 1 : 0), (uint)(X ? 1 : 0), (uint)Font.Charset, 0, 0,
        TeCanvas.Units.TeCanvas.TeeFontAntiAlias, FontPitch(this), Font.Name);

      var O = Borland.Vcl.Units.Windows.SelectObject(GetDCHandle(), P);
      // Offset must be set before CreateFontOutlines reads it. Slots are 1000 list numbers apart
      // (slot 0 starts at 1000, slot 1 at 2000), leaving room for the 225 lists DeleteFont removes
      // per slot.
      FontCache[INumFonts].Offset=(INumFonts+1)*1000;
      CreateFontOutlines(INumFonts);
      // SelectObject returns the object it replaces, which here is the temporary font. This line
      // both restores the old selection and deletes the font created above.
      Borland.Vcl.Units.Windows.DeleteObject(Borland.Vcl.Units.Windows.SelectObject(GetDCHandle(), O));
      FontCache[INumFonts].Name=Font.Name;
      FontCache[INumFonts].Weight=FontWeight();
      FontCache[INumFonts].Style=Font.Style;
    }

    /// <summary>
    /// Undoes SetBrushBitmap for the brush bitmap. With no bitmap it does nothing, matching
    /// SetBrushBitmap's null case.
    /// </summary>
    protected internal void EndBrushBitmap()
    {
      EndBrushBitmap(Brush.Bitmap);
    }

    /// <summary>
    /// Turns quadric texture coordinates off if SetBrushBitmap turned them on, then disables 2D
    /// texturing. The texture binding itself is left as it is.
    /// </summary>
    protected internal void EndBrushBitmap(TBitmap Bitmap)
    {
      if (Bitmap != null)
      {
        if (IQuadricTexture)
        {
          OpenGL2.Units.OpenGL2.gluQuadricTexture(Quadric(), 0);
          IQuadricTexture = false;
        }
        OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_TEXTURE_2D);
      }
    }

    protected internal void SetBrushBitmap()
    {
      SetBrushBitmap(Brush.Bitmap);
    }

    #region protected internal bool SetBrushBitmap(TBitmap Bitmap)


    /// <summary>
    /// With no bitmap it returns true and changes nothing. Otherwise it looks up a texture id: a
    /// nonzero id is bound, 2D texturing and quadric texture coordinates are enabled, and
    /// GL_MODULATE multiplies texels by the current colour. A zero id returns false with state
    /// untouched, which StretchDraw uses to skip drawing.
    /// </summary>
    protected internal bool SetBrushBitmap(TBitmap Bitmap)
    {
      bool result;
      uint T;
      if (Bitmap != null)
      {
        T = FindTexture(Bitmap);
        result = T != 0;
        if (result)
        {
          OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_TEXTURE_2D);
          OpenGL2.Units.OpenGL2.glBindTexture(OpenGL2.Units.OpenGL2.GL_TEXTURE_2D, T);
          OpenGL2.Units.OpenGL2.gluQuadricTexture(Quadric(), 1);
          IQuadricTexture = true;
          OpenGL2.Units.OpenGL2.glTexEnvi(OpenGL2.Units.OpenGL2.GL_TEXTURE_ENV,
            OpenGL2.Units.OpenGL2.GL_TEXTURE_ENV_MODE, (int)OpenGL2.Units.OpenGL2.GL_MODULATE);
        }
      }
      else
      {
        result = true;
      }
      return result;
    }
    #endregion


    /// <summary>
    /// Maps the canvas surface style to glPolygonMode for both faces: tcsWire draws edges, tcsDot
    /// draws vertices, and every other style fills.
    /// </summary>
    protected internal void SetDrawStyle(TeCanvas.TTeeCanvasSurfaceStyle Value)
    {
      if (Value == TeCanvas.TTeeCanvasSurfaceStyle.tcsWire)
      {
        OpenGL2.Units.OpenGL2.glPolygonMode(OpenGL2.Units.OpenGL2.GL_FRONT_AND_BACK,
          OpenGL2.Units.OpenGL2.GL_LINE);
      }
      else
      {
        if (Value == TeCanvas.TTeeCanvasSurfaceStyle.tcsDot)
        {
          OpenGL2.Units.OpenGL2.glPolygonMode(OpenGL2.Units.OpenGL2.GL_FRONT_AND_BACK,
            OpenGL2.Units.OpenGL2.GL_POINT);
        }
        else
        {
          OpenGL2.Units.OpenGL2.glPolygonMode(OpenGL2.Units.OpenGL2.GL_FRONT_AND_BACK,
            OpenGL2.Units.OpenGL2.GL_FILL);
        }
      }
    }

    /// <summary>
    /// Scales a 0..1 value to OpenGL's 0..128 shininess range, so 0.5 becomes 64, for the faces
    /// named by TeeColorPlanes.
    /// </summary>
    protected internal void SetShininess(double Value)
    {
      OpenGL2.Units.OpenGL2.glMateriali(TeeGLCanvas.Units.TeeGLCanvas.TeeColorPlanes, OpenGL2.Units.OpenGL2.GL_SHININESS,
        (int)Math.Round((double)128 * Value));
    }

    protected internal override TeCanvas.TCanvasBackMode GetBackMode()
    {
      TeCanvas.TCanvasBackMode result;
      result = FBackMode;
      return result;
    }

    protected internal override TColor GetBackColor()
    {
      TColor result;
      result = Borland.Vcl.Units.Graphics.clWhite;
      return result;
    }

    /// <summary>
    /// Returns the same device context as GetDCHandle.
    /// </summary>
    protected internal override IntPtr GetHandle()
    {
      IntPtr result;
      result = DeviceContext;
      return result;
    }

    protected internal override bool GetMonochrome()
    {
      bool result;
      result = false;
      return result;
    }

    protected internal override TColor GetPixel(int x, int y)
    {
      TColor result;
      result = Borland.Vcl.Units.Graphics.clWhite;
      return result;
    }

    protected internal override TColor GetPixel3D(int X, int Y, int Z)
    {
      TColor result;
      result = Borland.Vcl.Units.Graphics.clWhite;
      return result;
    }

    protected internal override bool GetSupports3DText()
    {
      bool result;
      result = true;
      return result;
    }

    protected internal override bool GetSupportsFullRotation()
    {
      bool result;
      result = true;
      return result;
    }

    protected internal override bool GetIsNoBMPGrid()
    {
      bool result;
      result = true;
      return result;
    }

    protected internal override int GetTextAlign()
    {
      int result;
      result = FTextAlign;
      return result;
    }

    protected internal override bool GetUseBuffer()
    {
      bool result;
      result = FUseBuffer;
      return result;
    }

    /// <summary>
    /// Enabling turns on point and line smoothing with standard alpha blending and turns depth
    /// testing off. Disabling also turns off polygon smoothing. Depth testing comes back when
    /// DoProjection runs in perspective mode or when EnableRotation runs in 3D.
    /// </summary>
    protected internal void SetAntiAlias(bool Value)
    {
      IAntiAlias = Value;
      if (Value)
      {
        OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_POINT_SMOOTH);
        OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_LINE_SMOOTH);
        OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_DEPTH_TEST);
        OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_BLEND);
        OpenGL2.Units.OpenGL2.glBlendFunc(OpenGL2.Units.OpenGL2.GL_SRC_ALPHA,
          OpenGL2.Units.OpenGL2.GL_ONE_MINUS_SRC_ALPHA);
      }
      else
      {
        OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_POLYGON_SMOOTH);
        OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_POINT_SMOOTH);
        OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_LINE_SMOOTH);
        OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_BLEND);
      }
    }

    /// <summary>
    /// Stored for InitMatrix, which uses it as the clear colour of the next frame.
    /// </summary>
    protected internal override void SetBackColor(TColor Color)
    {
      FBackColor = Color;
    }

    protected internal override void SetBackMode(TeCanvas.TCanvasBackMode Mode)
    {
      FBackMode = Mode;
    }

    protected internal override void SetMonochrome(bool Value)
    {
    }

    protected internal void SetPen()
    {
      SetPen(Pen);
    }

    /// <summary>
    /// Draws one GL point in Value's colour at GL depth 0 unless the pen is clear; the pen colour
    /// and width are not applied.
    /// </summary>
    protected internal override void SetPixel(int X, int Y, TColor Value)
    {
      if (Pen.Style != TPenStyle.psClear)
      {
        {
          OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_POINTS);
          SetColor(Value);
          OpenGL2.Units.OpenGL2.glVertex2i(X, -Y);
          OpenGL2.Units.OpenGL2.glEnd();
        }
      }
    }

    /// <summary>
    /// Same as SetPixel, with Z negated like every other vertex.
    /// </summary>
    protected internal override void SetPixel3D(int X, int Y, int Z, TColor Value)
    {
      if (Pen.Style != TPenStyle.psClear)
      {
        {
          OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_POINTS);
          SetColor(Value);
          OpenGL2.Units.OpenGL2.glVertex3i(X, -Y, -Z);
          OpenGL2.Units.OpenGL2.glEnd();
        }
      }
    }

    protected internal override void SetTextAlign(int Align)
    {
      FTextAlign = Align;
    }

    /// <summary>
    /// Switching buffer mode drops the destination canvas reference and discards font lists and
    /// textures, so they are rebuilt for the new target.
    /// </summary>
    protected internal override void SetUseBuffer(bool Value)
    {
      FUseBuffer = Value;
      IDestCanvas = null;
      DeleteFont();
      DeleteTextures();
    }

    /// <summary>
    /// Normals negate Z only, whereas TeeVertex2D and TeeVertex3D also negate Y.
    /// </summary>
    protected internal void TeeNormal(int x, int y, int z)
    {
      OpenGL2.Units.OpenGL2.glNormal3i(x, y, -z);
    }
    protected internal void TeeVertex2D(int x, int y)
    {
      OpenGL2.Units.OpenGL2.glVertex2i(x, -y);
    }
    protected internal void TeeVertex3D(int x, int y, int z)
    {
      OpenGL2.Units.OpenGL2.glVertex3i(x, -y, -z);
    }

    /// <summary>
    /// Defaults are buffered drawing, no stored GL error, alignment flags 0 and full opacity.
    /// </summary>
    public TGLCanvas()
    {
      FUseBuffer = true;
      FSavedError = 0U;
      FTextAlign = 0;
      ITransp = 1;
    }

    #region  TGLCanvas Members
    /// <summary>
    /// Guarded by Disposed_, so a second call does nothing. The quadric is freed before the GL
    /// context is destroyed; then the shared texture counter is reset and the base canvas disposed.
    /// </summary>
    public override void Dispose()
    {
      if (! Disposed_)
      {
        if (FQuadric != IntPtr.Zero)
        {
            OpenGL2.Units.OpenGL2.gluDeleteQuadric(FQuadric);
        }
        DestroyGLContext();
        DeleteTextures();
        base.Dispose();
        Disposed_ = true;
      }
    }
    #endregion


    /// <summary>
    /// glGetError returns and clears one pending error flag. The value is kept in FSavedError, and
    /// a true result means none was pending.
    /// </summary>
    public bool CheckGLError()
    {
      bool result;
      FSavedError = OpenGL2.Units.OpenGL2.glGetError();
      result = FSavedError == 0;
      return result;
    }

    /// <summary>
    /// For each slot in use whose base number is still a display list, deletes the 225 consecutive
    /// lists starting at its Offset. The slot entries themselves stay and are overwritten when
    /// reused.
    /// </summary>
    public void DeleteFont()
    {
      var loopTo = INumFonts - 1;
      for (int I = 0; I <= loopTo; I++)
      {
        if (OpenGL2.Units.OpenGL2.glIsList((uint)FontCache[I].Offset)==1)
          OpenGL2.Units.OpenGL2.glDeleteLists(((uint)FontCache[I].Offset), 225);
      }

      INumFonts = 0;
    }

    /// <summary>
    /// Does nothing when no View3DOptions is attached.
    /// </summary>
    public void Repaint()
    {
      if (View3DOptions != null) View3DOptions.Repaint();
    }

    #region TTeeCanvas Members
    /// <summary>
    /// Prepares flat drawing in window pixels by pushing and replacing both matrices, so a matching
    /// EnableRotation call must follow to pop them. The orthographic volume spans 0..FWidth+1 by
    /// 0..FHeight+1. The final translate by FHeight makes a canvas point (x, y), sent as (x, -y),
    /// land at GL y = FHeight - y; with FHeight 600, canvas y 100 lands at 500.
    /// </summary>
    public override void DisableRotation()
    {
      OpenGL2.Units.OpenGL2.glMatrixMode(OpenGL2.Units.OpenGL2.GL_PROJECTION);
      OpenGL2.Units.OpenGL2.glPushMatrix();
      OpenGL2.Units.OpenGL2.glLoadIdentity();
      // EnableRotation does not restore FDepth; it stays 0 until the next Projection.
      FDepth = 0;
      OpenGL2.Units.OpenGL2.glOrtho(0.0F, FWidth+1, 0.0F, FHeight+1, 0.1F, -400);
      OpenGL2.Units.OpenGL2.glMatrixMode(OpenGL2.Units.OpenGL2.GL_MODELVIEW);
      OpenGL2.Units.OpenGL2.glPushMatrix();
      OpenGL2.Units.OpenGL2.glLoadIdentity();

      // In 3D, depth testing and lighting are switched off so overlay primitives draw in call
      // order with flat colours. EnableRotation switches both back on.
      if (Is3D)
      {
        OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_DEPTH_TEST);
        OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_LIGHTING);
      }
{
        // The centre is recomputed from the Bounds property, replacing the values Projection took
        // from its Rect argument.
        var withp = Bounds;
        FXCenter = (withp.Left + withp.Right) / 2;
        FYCenter = (withp.Top + withp.Bottom) / 2;
      }
      OpenGL2.Units.OpenGL2.glTranslatef(0.0F, FHeight, 0.0F);
    }
    /// <summary>
    /// Pops the two matrices pushed by DisableRotation, projection first and then modelview,
    /// leaving modelview mode selected.
    /// </summary>
    public override void EnableRotation()
    {
      OpenGL2.Units.OpenGL2.glMatrixMode(OpenGL2.Units.OpenGL2.GL_PROJECTION);
      OpenGL2.Units.OpenGL2.glPopMatrix();
      OpenGL2.Units.OpenGL2.glMatrixMode(OpenGL2.Units.OpenGL2.GL_MODELVIEW);
      OpenGL2.Units.OpenGL2.glPopMatrix();
      if (Is3D)
      {
        OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_DEPTH_TEST);
        OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_LIGHTING);
      }
    }
    /// <summary>
    /// Transparency is a percentage. Any value above 0 enables standard alpha blending, and ITransp
    /// becomes (100 - Transparency)/100, so 30 gives 0.7 and 0 gives 1. No blend object is created,
    /// and the result is null.
    /// </summary>
    public override TeCanvas.TTeeBlend BeginBlending(TRect R, TeCanvas.TTeeTransparency Transparency)
    {
      TeCanvas.TTeeBlend result;
      if ((byte)Transparency > 0)
      {
        OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_BLEND);
        OpenGL2.Units.OpenGL2.glBlendFunc(OpenGL2.Units.OpenGL2.GL_SRC_ALPHA,
          OpenGL2.Units.OpenGL2.GL_ONE_MINUS_SRC_ALPHA);
      }
      ITransp = (float)(((int)(100 - (byte)Transparency)) * 0.01);
      result = null;
      return result;
    }
    /// <summary>
    /// Resets full opacity and disables blending unless anti-aliasing still relies on it.
    /// </summary>
    public override void EndBlending(TeCanvas.TTeeBlend Blend)
    {
      ITransp = 1;
      if (!IAntiAlias)
        OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_BLEND);
    }
    public override void Arc(int Left, int Top, int Right, int Bottom, int StartX, int StartY, int EndX, int EndY)
    {
    }
    /// <summary>
    /// Drawn as a flat Pie3D with both depths 0, with the rounded HolePercent passed as
    /// DonutPercent.
    /// </summary>
    public override void Donut(int XCenter, int YCenter, int XRadius, int YRadius, double StartAngle, double EndAngle,
      double HolePercent)
    {
      Pie3D(XCenter, YCenter, XRadius, YRadius, 0, 0, StartAngle, EndAngle, true, true, (int)Math.Round(HolePercent),
        null);
    }
    /// <summary>
    /// Draws at natural size by stretching to the rectangle X..X+Width by Y..Y+Height.
    /// </summary>
    public override void Draw(int X, int Y, TGraphic Graphic)
    {
      if (Graphic != null)
      {
        TRect R;
        {
          int w = X + Graphic.Width, h = Y + Graphic.Height;
          R.Left = X;
          R.Top = Y;
          R.Bottom = h;
          R.Right = w;
        }
        StretchDraw(R, Graphic);
      }
    }

    public override void EraseBackground(TRect Rect)
    {
    }

    public override void Ellipse(int X1, int Y1, int X2, int Y2)
    {
      EllipseWithZ(X1, Y1, X2, Y2, 0);
    }
    /// <summary>
    /// Fill only, with no outline: brush colour, optional brush texture and one quad from
    /// InternalRectangle.
    /// </summary>
    public override void FillRect(TRect Rect)
    {
      if (Brush.Style != TBrushStyle.bsClear)
      {
        SetColor(Brush.Color);
        SetBrushBitmap();
        InternalRectangle(Rect);
        EndBrushBitmap();
      }
    }
    /// <summary>
    /// Draws a segment from the stored pen position to (X, Y) at GL depth 0 in the pen style, then
    /// moves the pen there.
    /// </summary>
    public override void LineTo(int X, int Y)
    {
      SetPen();
      OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINES);
      OpenGL2.Units.OpenGL2.glVertex2i(PenX, -PenY);
      OpenGL2.Units.OpenGL2.glVertex2i(X, -Y);
      OpenGL2.Units.OpenGL2.glEnd();
      PenX = X;
      PenY = Y;
    }
    public override void MoveTo(int X, int Y)
    {
      PenX = X;
      PenY = Y;
    }

    /// <summary>
    /// Approximates the pie as a 64-point polygon. Point 0 is the centre of the bounding box, and
    /// points 1..63 spread the angle range evenly, so ADeltaAngle is the span divided by 63. Each
    /// arc point rotates the centre-to-(X1, Y1) offset by (π/2 + StartAngle + I·ADeltaAngle) scaled
    /// by TeePiStep. Polygon then fills and outlines the result at Z 0.
    /// </summary>
    public override void Pie(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4)
    {
      int I;

      double ADeltaAngle, W2, H2;

      double StartAngle = 0, EndAngle = 0;

      double RadSin = 0, RadCos = 0;

      TPoint[] P = new TPoint[64];

      CalcPieAngles(X1, Y1, X2, Y2, X3, Y3, X4, Y4, ref StartAngle, ref EndAngle);
      ADeltaAngle = (EndAngle - StartAngle) / (P.Length-1);
      W2 = (X2 + X1) * 0.5;
      H2 = (Y2 + Y1) * 0.5;
      P[0].X = (int)Math.Round(W2);
      P[0].Y = (int)Math.Round(H2);
      var diff_w2_x1 = W2 - X1;
      var diff_h2_y1 = H2 - Y1;
      for (I = 1; I < P.Length; I++)
      {
        Borland.Vcl.Units.Math.SinCos((Math.PI / 2 + StartAngle + (I * ADeltaAngle)) * TeCanvas.Units.TeCanvas.TeePiStep,
          ref RadSin, ref RadCos);
        P[I].X = (int)Math.Round(W2 + (diff_w2_x1 * RadCos + diff_h2_y1 * RadSin));
        P[I].Y = (int)Math.Round(H2 + (-diff_w2_x1 * RadSin + diff_h2_y1 * RadCos));
      }
      Polygon(P);
    }

    /// <summary>
    /// The fill goes through FillRect first and the outline is drawn afterwards, so the outline
    /// lies on top.
    /// </summary>
    public override void Rectangle(int X0, int Y0, int X1, int Y1)
    {
      TRect Rect;
      if (Brush.Style != TBrushStyle.bsClear)
      {
        Rect.Left = X0;
        Rect.Top = Y0;
        Rect.Bottom = Y1;
        Rect.Right = X1;
        FillRect(Rect);
      }

      if (Pen.Style != TPenStyle.psClear)
      {
        SetPen();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        OpenGL2.Units.OpenGL2.glVertex2i(X0, -Y0);
        OpenGL2.Units.OpenGL2.glVertex2i(X1, -Y0);
        OpenGL2.Units.OpenGL2.glVertex2i(X1, -Y1);
        OpenGL2.Units.OpenGL2.glVertex2i(X0, -Y1);
        OpenGL2.Units.OpenGL2.glEnd();
      }
    }
    /// <summary>
    /// The corner sizes are ignored and a plain rectangle is drawn.
    /// </summary>
    public override void RoundRect(int X1, int Y1, int X2, int Y2, int X3, int Y3)
    {
      Rectangle(X1, Y1, X2, Y2);
    }
    /// <summary>
    /// Solid pens disable stippling. Every other style enables it with a 16-bit pattern at repeat
    /// factor 1: psDot, psDash and psDashDot are matched explicitly, and the rest share the default
    /// pattern. Colour is set last, so it is current for the vertices that follow.
    /// </summary>
    public void SetPen(TPen APen)
    {
      if (APen.Style == TPenStyle.psSolid)
{
        OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_LINE_STIPPLE);
      }
      else
      {
        OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_LINE_STIPPLE);

        switch (APen.Style)
        {
          case TPenStyle.psSolid:

            OpenGL2.Units.OpenGL2.glLineStipple(1, 65535);
            break;
          case TPenStyle.psDot:
            OpenGL2.Units.OpenGL2.glLineStipple(1, 21845);
            break;
          case TPenStyle.psDash:

            OpenGL2.Units.OpenGL2.glLineStipple(1, 255);
            break;
          case TPenStyle.psDashDot:
            OpenGL2.Units.OpenGL2.glLineStipple(1, 22015);
            break;
          default:
            OpenGL2.Units.OpenGL2.glLineStipple(1, 7239);
            break;
        }
      }

      // When drawing to a bitmap the GL line width is left unchanged.
      if (!IDrawToBitmap)
        OpenGL2.Units.OpenGL2.glLineWidth((float)APen.Width);
      SetColor(APen.Color);
    }
    /// <summary>
    /// Texture-maps a graphic onto a rectangle. Non-bitmap graphics are copied into a temporary
    /// bitmap that is freed at the end. Texture wrapping is switched off during the lookup and then
    /// restored, so the image spans the rectangle once. If no texture is available, nothing is
    /// drawn.
    /// </summary>
    public override void StretchDraw(TRect Rect, TGraphic Graphic)
    {
      if (Graphic != null)
      {
        TBitmap Txture;
        bool Restore;
        if (Graphic is TBitmap)
        {
          Txture = Graphic as TBitmap;
        }
        else
        {
          Txture = new TBitmap();
          Txture.Assign(Graphic);
        }
        Restore = TeeGLCanvas.Units.TeeGLCanvas.TeeWrapTextures;
        TeeGLCanvas.Units.TeeGLCanvas.TeeWrapTextures = false;
        if (SetBrushBitmap(Txture))
        {
          // Automatic texture coordinate generation is turned off so InternalRectangle's explicit
          // coordinates apply. White colour makes GL_MODULATE leave the texels unchanged.
          OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_TEXTURE_GEN_S);
          OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_TEXTURE_GEN_T);
          OpenGL2.Units.OpenGL2.glColor3f(1.0F, 1.0F, 1.0F);
          InternalRectangle(Rect);
          EndBrushBitmap(Txture);
        }
        TeeGLCanvas.Units.TeeGLCanvas.TeeWrapTextures = Restore;
        if (! (Graphic is TBitmap))
        {
          Txture.Free();
        }
      }
    }

    public override void TextOut(int X, int Y, string Text)
    {
      TextOut3D(X, Y, 0, Text);
    }

    public override void ClipRectangle(TRect Rect)
    {
    }

    public override void ClipCube(TRect Rect, int MinZ, int MaxZ)
    {
    }

    /// <summary>
    /// Draws a single quad whose corners get different colours and lets OpenGL interpolate between
    /// them. With flat shading (ShadeQuality false) the quad takes one colour. A Direction matching
    /// no case emits an empty batch and draws nothing.
    /// </summary>
    public override void GradientFill(TRect Rect, TColor StartColor, TColor EndColor, TeCanvas.TGradientDirection Direction,
      int Balance=50, int RadialX=0, int RadialY=0)
    {
      RectState gradientState = new RectState();
      gradientState.Rect = Rect;
      {
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_QUADS);
        OpenGL2.Units.OpenGL2.glNormal3i(0, 0, 1);
        switch (Direction)
        {
          // For gdTopBottom the top edge gets EndColor and the bottom edge StartColor; gdBottomTop
          // is the reverse. For gdLeftRight the left edge gets EndColor and the right edge
          // StartColor.
          case TeCanvas.TGradientDirection.gdTopBottom:
            VerticalGradient(ref gradientState,this,EndColor,StartColor);
            break;
          case TeCanvas.TGradientDirection.gdBottomTop:
            VerticalGradient(ref gradientState,this,StartColor,EndColor);
            break;
          case TeCanvas.TGradientDirection.gdLeftRight:
            HorizontalGradient(ref gradientState,this,EndColor,StartColor);
            break;
          case TeCanvas.TGradientDirection.gdRightLeft:
            HorizontalGradient(ref gradientState,this,StartColor,EndColor);
            break;
          case TeCanvas.TGradientDirection.gdFromBottomLeft:
          case TeCanvas.TGradientDirection.gdDiagonalDown:
            DiagonalGradient(ref gradientState,this,StartColor,EndColor);
            break;
          case TeCanvas.TGradientDirection.gdFromTopLeft:
          case TeCanvas.TGradientDirection.gdDiagonalUp:
            DiagonalGradient(ref gradientState,this,EndColor,StartColor);
            break;
        }
        OpenGL2.Units.OpenGL2.glEnd();
      }
    }
    public override void Invalidate()
    {
    }

    /// <summary>
    /// Null or empty point arrays are ignored. After drawing, the pen position is left at the first
    /// point, not the last.
    /// </summary>
    public override void Polyline(params TPoint[] Points)
    {
      if (Points != null && Points.Length > 0)
      {
        SetPen();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_STRIP);
        int loopTo = Points.Length - 1;
        for (int I = 0; I <= loopTo; I++)
        {
          int X = Points[I].X;
          int Y = Points[I].Y;
          OpenGL2.Units.OpenGL2.glVertex2i(X, -Y);
        }
        OpenGL2.Units.OpenGL2.glEnd();
        PenX = Points[0].X;
        PenY = Points[0].Y;
      }
    }
    public override void Polygon(params TPoint[] Points)
    {
      PolygonWithZ(Points, 0);
    }
    public override void RotateLabel(int x, int y, string St, double RotDegree)
    {
      RotateLabel3D(x, y, 0, St, RotDegree);
    }
    public override void UnClipRectangle()
    {
    }
    /// <summary>
    /// Forwards to the floating-point overload and writes its result back into x and y.
    /// </summary>
    public override void Calculate2DPosition(ref int x, ref int y, int z)
    {
      var vResult = Calculate2DPosition(1.0D * x, y, z);
      x = vResult.X;
      y = vResult.Y;
    }
    /// <summary>
    /// Ignores z and flips Y against the viewport height, so FHeight 600 and y 100 give (x, 500).
    /// </summary>
    public override TPoint Calculate3DPosition(int x, int y, int z)
    {
      TPoint result;
      result.X = x;
      result.Y = FHeight - y;
      return result;
    }

    /// <summary>
    /// Per-frame set-up: viewport size from Bounds, rotation centre from Rect and depth from
    /// MaxDepth. Then come the viewport, projection matrix, polygon mode and modelview matrix, in
    /// that order. InitMatrix reads the centre and depth and must follow DoProjection so drawing
    /// continues in modelview mode.
    /// </summary>
    public override void Projection(int MaxDepth, TRect Bounds, TRect Rect)
    {
      FWidth = Bounds.Right - Bounds.Left;
      FHeight= Bounds.Bottom - Bounds.Top;

      {
        var withp = Rect;
        FXCenter = (withp.Left + withp.Right) / 2;
        FYCenter = (withp.Top + withp.Bottom) / 2;
      }
      FDepth = MaxDepth;

      OpenGL2.Units.OpenGL2.glViewport(0, 0, FWidth, FHeight);
      DoProjection();
      SetDrawStyle(DrawStyle);
      this.InitMatrix();
    }

    /// <summary>
    /// Flushes pending GL commands, swaps the device context's back buffer to the screen, then
    /// points the canvas back at DefaultCanvas. After rendering to a bitmap, the textures are
    /// discarded.
    /// </summary>
    public override void ShowImage(TCanvas DestCanvas, TCanvas DefaultCanvas, TRect UserRect)
    {
      OpenGL2.Units.OpenGL2.glFlush();

      Borland.Vcl.Units.Windows.SwapBuffers(GetDCHandle());

      SetCanvas(DefaultCanvas);
      if (IDrawToBitmap) DeleteTextures();
    }

    public override bool ReDrawBitmap()
    {
      bool result;
      result = false;
      return result;
    }
    /// <summary>
    /// Works in a frame aligned with the arrow. CosA and SinA come from the From→To vector with Y
    /// reversed, and To is rotated into that frame as (tmpCalc1, ai). The head base is stepped back
    /// Y2 along the axis and ±Y1/2 across it, and RotatePoint maps each point back. From (0,0) to
    /// (100,0) with width 20 and height 10 gives head corners (90,-10) and (90,10); a zero-length
    /// arrow draws nothing.
    /// </summary>
    public override void Arrow(bool Filled, TPoint FromPoint, TPoint ToPoint, int ArrowWidth, int ArrowHeight,
      int Z, double ArrowPercent)
    {
      CircleStepState arrowState = new CircleStepState();
      double A;
      double ai;
      var dx = ToPoint.X - FromPoint.X;
      int Y1;
      int Y2;
      var dy = FromPoint.Y - ToPoint.Y;
      A = TeCanvas.Units.TeCanvas.TeeDistance(dx, dy);

      if (A > 0)
      {
        Y1 = ArrowWidth;
        // The head is never longer than the arrow itself.
        Y2 = Math.Min((int)Math.Round(A), ArrowHeight);
        arrowState.SinA = dy / A;
        arrowState.CosA = dx / A;
        var tmpCalc1 = ToPoint.X * arrowState.CosA - ToPoint.Y * arrowState.SinA;
        ai = ToPoint.X * arrowState.SinA + ToPoint.Y * arrowState.CosA;
        arrowState.x = tmpCalc1 - Y2;
        arrowState.y = ai - Y1 * 0.5;

        TPoint TeeArrowRotated_Left = RotatePoint(ref arrowState);

        TPoint TeeArrowRotated_Right;

        arrowState.y = ai + Y1 * 0.5;
        TeeArrowRotated_Right = RotatePoint(ref arrowState);

        // The filled shaft is a quad of half-width Y1·ArrowPercent/200 from From to the head base.
        // With width 20 and ArrowPercent 50 that is 5, giving corners (0,±5) and (90,±5) in the
        // example above. The head triangle is drawn after the shaft.
        if (Filled)
        {
          TPoint TeeArrowRotated_FilledTop, TeeArrowRotated_FilledBottom;
          double tmpLenArrowFilled = Y1 * (ArrowPercent * 0.005);
          arrowState.y = ai - tmpLenArrowFilled;
          TeeArrowRotated_FilledTop = RotatePoint(ref arrowState);
          arrowState.y = ai + tmpLenArrowFilled;
          TeeArrowRotated_FilledBottom = RotatePoint(ref arrowState);

          arrowState.x = FromPoint.X * arrowState.CosA - FromPoint.Y * arrowState.SinA;
            arrowState.y = ai - tmpLenArrowFilled;
          TPoint TeeArrowRotated_FilledBackTop = RotatePoint(ref arrowState);

          arrowState.y = ai + tmpLenArrowFilled;
          TPoint TeeArrowRotated_FilledBackBottom = RotatePoint(ref arrowState);

          PolygonWithZ(new TPoint[] {
TeeArrowRotated_FilledBackBottom,
TeeArrowRotated_FilledBackTop,

TeeArrowRotated_FilledTop,
TeeArrowRotated_FilledBottom},
            Z
            );

          PolygonWithZ(new TPoint[] {
TeeArrowRotated_Left,
ToPoint,
TeeArrowRotated_Right
          } , Z);
        }
        else
        {
          // Outline form: the shaft, then two head strokes that both start at the tip.
          MoveTo3D(FromPoint.X, FromPoint.Y, Z);
          LineTo3D(ToPoint.X, ToPoint.Y, Z);
          LineTo3D(TeeArrowRotated_Right.X, TeeArrowRotated_Right.Y, Z);
          MoveTo3D(ToPoint.X, ToPoint.Y, Z);
          LineTo3D(TeeArrowRotated_Left.X, TeeArrowRotated_Left.Y, Z);
        }
      }
    }

    /// <summary>
    /// A cone is the cylinder routine with the given ConePercent.
    /// </summary>
    public override void Cone(bool Vertical, int Left, int Top, int Right, int Bottom, int Z0, int Z1, bool Dark3D,
      int ConePercent)
    {
      InternalCylinder(Vertical, Left, Top, Right, Bottom, Z0, Z1, Dark3D, ConePercent);
    }
    /// <summary>
    /// Sorts each pair so Left ≤ Right, Top ≤ Bottom and Z0 ≤ Z1, then fills six faces with outward
    /// normals and texture coordinates and draws the outline. Back-face culling is on for the whole
    /// call and turned off at the end.
    /// </summary>
    public override void Cube(int Left, int Right, int Top, int Bottom, int Z0, int Z1, bool DarkSides)
    {
      OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_CULL_FACE);
      if (Left > Right)
      {
        int t = Left;
        Left = Right;
        Right = t;
      }
      if (Top > Bottom)
      {
        int t = Top;
        Top = Bottom;
        Bottom = t;
      }
      if (Z0 > Z1) 
      {
        int t = Z0;
        Z0 = Z1;
        Z1 = t;
      }
      if (Brush.Style != TBrushStyle.bsClear)
      {
        SetColor(Brush.Color);
        SetBrushBitmap();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_QUADS);
        OpenGL2.Units.OpenGL2.glNormal3i(0, 0, 1);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1.0F, 0.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Bottom, -Z0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1.0F, 1.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Bottom, -Z0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0.0F, 1.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0.0F, 0.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glNormal3i(-1, 0, 0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0.0F, 0.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0.0F, 1.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Bottom, -Z1);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1.0F, 1.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Bottom, -Z0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1.0F, 0.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glNormal3i(0, 0, -1);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0.0F, 0.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0.0F, 1.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Bottom, -Z1);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1.0F, 1.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Bottom, -Z1);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1.0F, 0.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glNormal3i(1, 0, 0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0.0F, 0.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Bottom, -Z0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0.0F, 1.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Bottom, -Z1);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1.0F, 1.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1.0F, 0.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glNormal3i(0, 1, 0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0.0F, 0.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0.0F, 1.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1.0F, 1.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1.0F, 0.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glNormal3i(0, -1, 0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0.0F, 0.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Bottom, -Z0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0.0F, 1.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Bottom, -Z0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1.0F, 1.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Bottom, -Z1);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1.0F, 0.0F);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Bottom, -Z1);
        OpenGL2.Units.OpenGL2.glEnd();
        EndBrushBitmap();
      }
      // Five line loops (both Z faces, both side faces and the top face) together trace all twelve
      // edges of the box.
      if (Pen.Style != TPenStyle.psClear)
      {
        SetPen();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Bottom, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Bottom, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glEnd();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Bottom, -Z1);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Bottom, -Z1);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glEnd();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Bottom, -Z1);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Bottom, -Z0);
        OpenGL2.Units.OpenGL2.glEnd();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Bottom, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Bottom, -Z1);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glEnd();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glEnd();
      }
      OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_CULL_FACE);
    }
    /// <summary>
    /// A cylinder is the cone routine at 100 percent, which also draws both end caps.
    /// </summary>
    public override void Cylinder(bool Vertical, int Left, int Top, int Right, int Bottom, int Z0, int Z1, bool DarkCover)
    {
      InternalCylinder(Vertical, Left, Top, Right, Bottom, Z0, Z1, DarkCover, 100);
    }
    /// <summary>
    /// Rx and Ry are half sizes, and Cx, Cy the centre, all by integer division: X1 10 and X2 31
    /// give Rx 10 and Cx 20. Each vertex is (Cx + Rx·sin a, Cy - Ry·cos a) in canvas space, so
    /// angle 0 is the top point.
    /// </summary>
    public override void EllipseWithZ(int X1, int Y1, int X2, int Y2, int Z)
    {
      int Cx, Rx, Ry, Cy, I;
      double RadOut = 0;
      double RadIn = 0;
      Rx = (X2 - X1) / 2;
      Ry = (Y2 - Y1) / 2;
      Cx = (X1 + X2) / 2;
      Cy = (Y1 + Y2) / 2;
      if (Pen.Style != TPenStyle.psClear)
      {
        SetPen();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
{
          // Angles step by π/16, giving 32 distinct points per turn. The outline runs I = 0..95,
          // three full turns over the same points.
          for (I = 0; I <= 95; I++)
          {
            Borland.Vcl.Units.Math.SinCos(I * (Math.PI / 16), ref RadOut, ref RadIn);
            OpenGL2.Units.OpenGL2.glVertex3d(Cx + (Rx * RadOut), -(Cy - (Ry * RadIn)), -Z);
          }
        }
        OpenGL2.Units.OpenGL2.glEnd();
      }
      if (Brush.Style != TBrushStyle.bsClear)
      {
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_TRIANGLE_FAN);
        SetColor(Brush.Color);
        OpenGL2.Units.OpenGL2.glNormal3i(0, 0, 1);
        OpenGL2.Units.OpenGL2.glVertex3i(Cx, -Cy, -Z);
{
          // The fan runs I = 0..90, more than a full turn, so it closes past its start point.
          for (I = 0; I <= 90; I++)
          {
            Borland.Vcl.Units.Math.SinCos(I * (Math.PI / 16), ref RadOut, ref RadIn);
            OpenGL2.Units.OpenGL2.glVertex3d(Cx + (Rx * RadOut), -(Cy - (Ry * RadIn)), -Z);
          }
        }
        OpenGL2.Units.OpenGL2.glEnd();
      }
    }
    /// <summary>
    /// Draws in 3D from the stored pen position, including PenZ, and moves the pen to the end
    /// point.
    /// </summary>
    public override void LineTo3D(int X, int Y, int Z)
    {
      SetPen();
      OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINES);
      OpenGL2.Units.OpenGL2.glVertex3i(PenX, -PenY, -PenZ);
      OpenGL2.Units.OpenGL2.glVertex3i(X, -Y, -Z);
      OpenGL2.Units.OpenGL2.glEnd();
      PenX = X;
      PenY = Y;
      PenZ = Z;
    }

    public override void LineWithZ(int X0, int Y0, int X1, int Y1, int Z)
    {
      MoveTo3D(X0, Y0, Z);
      LineTo3D(X1, Y1, Z);
    }

    public override void MoveTo3D(int X, int Y, int Z)
    {
      PenX = X;
      PenY = Y;
      PenZ = Z;
    }

    /// <summary>
    /// Draws a pie slice of given depth in a local frame: the origin moves to the centre and turns
    /// 180 degrees about X, and the helpers put depth on local Y. A slice is built from two radial
    /// sides, a curved outer side and two covers. Angles go straight to SinCos in radians, and
    /// piStep splits the span into 16 steps, giving 17 arc points.
    /// </summary>
    public override void Pie3D(int XCenter, int YCenter, int XRadius, int YRadius, int Z0, int Z1, double StartAngle,
      double EndAngle, bool DarkSides, bool DrawSides, int DonutPercent = 0, TeCanvas.TCustomTeeGradient Gradient = null)
    {
      PieStepState pieState = new PieStepState();
      pieState.StartAngle=StartAngle;
      pieState.Z1=Z1;
      pieState.Z0=Z0;
      {
        OpenGL2.Units.OpenGL2.glPushMatrix();
        OpenGL2.Units.OpenGL2.glTranslatef(XCenter,-YCenter,0);
        OpenGL2.Units.OpenGL2.glRotatef(180f,1,0,0);
        pieState.piStep=(EndAngle - pieState.StartAngle)/16;
        // A positive DonutPercent scales both radii, so 50 percent of XRadius 80 gives 40.
        if (DonutPercent>0)
          {
          pieState.tmpXRadius=DonutPercent * XRadius * 0.01;
          pieState.tmpYRadius=DonutPercent * YRadius * 0.01;
        }
        else
        {
          pieState.tmpXRadius=XRadius;
          pieState.tmpYRadius=YRadius;
        }
        if (DrawSides)
        {
          PieSide(this,ref pieState,pieState.StartAngle);
          PieSide(this,ref pieState,EndAngle);
        }
        // Culling is enabled for the curved side and the covers; the flat sides above are drawn
        // without it.
        OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_CULL_FACE);
        PieCurvedSide(ref pieState,this);
        // The cover at Z1 gets normal -1 along local Y, and the one at Z0 gets +1.
        PieCover(this,ref pieState,pieState.Z1,-1);
        PieCover(this,ref pieState,pieState.Z0,1);
        OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_CULL_FACE);
        OpenGL2.Units.OpenGL2.glPopMatrix();
      }
    }
    /// <summary>
    /// A quad standing on the segment A→B, extruded from depth Z0 to Z1 and facing +Y; the fill
    /// comes first, then the outline.
    /// </summary>
    public override void Plane3D(TPoint A, TPoint B, int Z0, int Z1)
    {
      if (Brush.Style != TBrushStyle.bsClear)
      {
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_QUADS);
        OpenGL2.Units.OpenGL2.glNormal3i(0, 1, 0);
        SetColor(Brush.Color);
        OpenGL2.Units.OpenGL2.glVertex3i(A.X, -A.Y, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(B.X, -B.Y, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(B.X, -B.Y, -Z1);
        OpenGL2.Units.OpenGL2.glVertex3i(A.X, -A.Y, -Z1);
        OpenGL2.Units.OpenGL2.glEnd();
      }
      if (Pen.Style != TPenStyle.psClear)
      {
        SetPen();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        OpenGL2.Units.OpenGL2.glVertex3i(A.X, -A.Y, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(B.X, -B.Y, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(B.X, -B.Y, -Z1);
        OpenGL2.Units.OpenGL2.glVertex3i(A.X, -A.Y, -Z1);
        OpenGL2.Units.OpenGL2.glEnd();
      }
    }
    /// <summary>
    /// The outline is emitted before the fill here, so with depth testing off the fill is drawn
    /// over it.
    /// </summary>
    public override void PlaneWithZ(TPoint P1, TPoint P2, TPoint P3, TPoint P4, int Z)
    {
      if (Pen.Style != TPenStyle.psClear)
      {
        SetPen();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        OpenGL2.Units.OpenGL2.glVertex3i(P1.X, -P1.Y, -Z);
        OpenGL2.Units.OpenGL2.glVertex3i(P2.X, -P2.Y, -Z);
        OpenGL2.Units.OpenGL2.glVertex3i(P3.X, -P3.Y, -Z);
        OpenGL2.Units.OpenGL2.glVertex3i(P4.X, -P4.Y, -Z);
        OpenGL2.Units.OpenGL2.glEnd();
      }
      if (Brush.Style != TBrushStyle.bsClear)
      {
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_QUADS);
        SetColor(Brush.Color);
        OpenGL2.Units.OpenGL2.glNormal3i(0, 0, 1);
        OpenGL2.Units.OpenGL2.glVertex3i(P1.X, -P1.Y, -Z);
        OpenGL2.Units.OpenGL2.glVertex3i(P2.X, -P2.Y, -Z);
        OpenGL2.Units.OpenGL2.glVertex3i(P3.X, -P3.Y, -Z);
        OpenGL2.Units.OpenGL2.glVertex3i(P4.X, -P4.Y, -Z);
        OpenGL2.Units.OpenGL2.glEnd();
      }
    }
    /// <summary>
    /// The same points are sent twice, as a filled GL_POLYGON and as a line loop. GL_POLYGON
    /// expects a convex shape, and no normal is set here, so the current normal applies.
    /// </summary>
    public override void Polygon3D(params TeCanvas.TPoint3D[] Points)
    {
      PointsState pointsState = new PointsState();
      pointsState.Points=Points;
      if (Brush.Style != TBrushStyle.bsClear)
      {
        SetColor(Brush.Color);
        SetBrushBitmap();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_POLYGON);
        AddPoints3D(this,ref pointsState);
        OpenGL2.Units.OpenGL2.glEnd();
        EndBrushBitmap();
      }
      if (Pen.Style != TPenStyle.psClear)
      {
        SetPen();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        AddPoints3D(this,ref pointsState);
        OpenGL2.Units.OpenGL2.glEnd();
      }
    }
    /// <summary>
    /// Like Polygon3D, with every point at depth Z and a +Z normal on the fill.
    /// </summary>
    public override void PolygonWithZ(TPoint[] Points, int Z)
    {
      PolygonState polygonState = new PolygonState();
      polygonState.Z=Z;
      polygonState.Points=Points;
      if (Brush.Style != TBrushStyle.bsClear)
      {
        SetColor(Brush.Color);
        SetBrushBitmap();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_POLYGON);
        OpenGL2.Units.OpenGL2.glNormal3i(0, 0, 1);
        AddPolygonPoints(this,ref polygonState);
        OpenGL2.Units.OpenGL2.glEnd();
        EndBrushBitmap();
      }
      if (Pen.Style != TPenStyle.psClear)
      {
        SetPen();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        AddPolygonPoints(this,ref polygonState);
        OpenGL2.Units.OpenGL2.glEnd();
      }
    }
    /// <summary>
    /// Draws a square-based pyramid in a local frame whose origin is the base corner (Left, Bottom,
    /// z0). Across the base only the width is sorted. If the height direction is reversed, the apex
    /// points the other way and the winding flips, so culling is turned off to keep the faces
    /// visible.
    /// </summary>
    public override void Pyramid(bool Vertical, int Left, int Top, int Right, int Bottom, int z0, int z1, bool DarkSides)
    {
      int lW;
      int lH;
      int lZ;
      OpenGL2.Units.OpenGL2.glPushMatrix();
      OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_CULL_FACE);
      if (Vertical)
      {
        if (Left > Right)
        {
          int t = Left;
          Left = Right;
          Right = t;
        }
        if (Top > Bottom)
          OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_CULL_FACE);
      }
      else
      {
        if (Top > Bottom)
        {
          int t = Top;
          Top = Bottom;
          Bottom = t;
        }
        if (Left > Right)
          OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_CULL_FACE);
      }
      if (z0 > z1)
      {
        lZ = z0;
        z0 = z1;
        z1 = lZ;
      }
      // Vertical: lH = Top - Bottom is normally negative, so the apex at local y = -lH lies above
      // the base. Horizontal: the 90 degree turn about Z maps local (x, y) to (-y, x), so the base
      // runs from Bottom up to Top and the apex ends up at the Right edge.
      OpenGL2.Units.OpenGL2.glTranslatef(Left, -Bottom, -z0);
      if (Vertical)
      {
        lW = Right - Left;
        lH = Top - Bottom;
      }
      else
      {
        lW = Bottom - Top;
        lH = Right - Left;
        OpenGL2.Units.OpenGL2.glRotatef(90, 0, 0, 1);
      }
      var lD = z1 - z0;
      if (Brush.Style != TBrushStyle.bsClear)
      {
        SetColor(Brush.Color);
        SetBrushBitmap();
        // Triangle fan from the apex through the four base corners and back to the first, giving
        // the four sides; RectangleY then closes the base at local y 0.
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_TRIANGLE_FAN);
        OpenGL2.Units.OpenGL2.glNormal3i(lW / 2, -lH, -(lD / 2));
        OpenGL2.Units.OpenGL2.glVertex3i(lW / 2, -lH, -(lD / 2));
        OpenGL2.Units.OpenGL2.glNormal3i(0, 0, 1);
        OpenGL2.Units.OpenGL2.glVertex2i(0, 0);
        OpenGL2.Units.OpenGL2.glNormal3i(1, 0, 1);
        OpenGL2.Units.OpenGL2.glVertex2i(lW, 0);
        OpenGL2.Units.OpenGL2.glNormal3i(1, 0, -1);
        OpenGL2.Units.OpenGL2.glVertex3i(lW, 0, -lD);
        OpenGL2.Units.OpenGL2.glNormal3i(0, 0, -1);
        OpenGL2.Units.OpenGL2.glVertex3i(0, 0, -lD);
        OpenGL2.Units.OpenGL2.glNormal3i(0, 0, 1);
        OpenGL2.Units.OpenGL2.glVertex2i(0, 0);
        OpenGL2.Units.OpenGL2.glEnd();
        RectangleY(0, 0, lW, 0, lD);
        EndBrushBitmap();
      }
      OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_CULL_FACE);
      // Outline: the base loop plus two strips through the apex, which together cover all eight
      // edges.
      if (Pen.Style != TPenStyle.psClear)
      {
        SetPen();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        OpenGL2.Units.OpenGL2.glVertex2i(0, 0);
        OpenGL2.Units.OpenGL2.glVertex2i(lW, 0);
        OpenGL2.Units.OpenGL2.glVertex3i(lW, 0, -lD);
        OpenGL2.Units.OpenGL2.glVertex3i(0, 0, -lD);
        OpenGL2.Units.OpenGL2.glEnd();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_STRIP);
        OpenGL2.Units.OpenGL2.glVertex2i(0, 0);
        OpenGL2.Units.OpenGL2.glVertex3i(lW / 2, -lH, -(lD / 2));
        OpenGL2.Units.OpenGL2.glVertex3i(0, 0, -lD);
        OpenGL2.Units.OpenGL2.glEnd();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_STRIP);
        OpenGL2.Units.OpenGL2.glVertex2i(lW, 0);
        OpenGL2.Units.OpenGL2.glVertex3i(lW / 2, -lH, -(lD / 2));
        OpenGL2.Units.OpenGL2.glVertex3i(lW, 0, -lD);
        OpenGL2.Units.OpenGL2.glEnd();
      }
      OpenGL2.Units.OpenGL2.glPopMatrix();
    }
    /// <summary>
    /// Draws a truncated pyramid as five Polygon3D faces: the base at R.Bottom and four slanted
    /// sides rising to a smaller rectangle at R.Top. tmpX and tmpZ are the top insets on each side.
    /// R 0..100 with TruncX 10 gives tmpX 40, so the top spans 40..60; StartZ 0, EndZ 50 and TruncZ
    /// 5 give tmpZ 20 and a top depth of 20..30.
    /// </summary>
    public override void PyramidTrunc(TRect R, int StartZ, int EndZ, int TruncX, int TruncZ)
    {
      int tmpX = (R.Right - R.Left - 2 * TruncX) / 2;
      int tmpZ = (Math.Abs(StartZ - EndZ) - 2 * TruncZ) / 2;
      TeCanvas.TPoint3D P0;
      TeCanvas.TPoint3D P1;
      TeCanvas.TPoint3D P2;
      TeCanvas.TPoint3D P3;
      {
        P0.x = R.Left;
        P0.y = R.Bottom;
        P0.z = StartZ;
        P1.x = R.Left;
        P1.y = R.Bottom;
        P1.z = EndZ;
        P2.x = R.Right;
        P2.y = R.Bottom;
        P2.z = EndZ;
        P3.x = R.Right;
        P3.y = R.Bottom;
        P3.z = StartZ;
      }

      // Base face, flat at R.Bottom across the full width and depth.
      Polygon3D(P0, P1, P2, P3);
      {
        P0.x = R.Left;
        P0.y = R.Bottom;
        P0.z = EndZ;
        P1.x = R.Right;
        P1.y = R.Bottom;
        P1.z = EndZ;
        P2.x = R.Right - tmpX;
        P2.y = R.Top;
        P2.z = EndZ - tmpZ;
        P3.x = R.Left + tmpX;
        P3.y = R.Top;
        P3.z = EndZ - tmpZ;
      }
      // Back side at EndZ, sloping in by tmpZ toward the top.
      Polygon3D(P0, P1, P2, P3);
      {
        P0.x = R.Left;
        P0.y = R.Bottom;
        P0.z = StartZ;
        P1.x = R.Left;
        P1.y = R.Bottom;
        P1.z = EndZ;
        P2.x = R.Left + tmpX;
        P2.y = R.Top;
        P2.z = EndZ - tmpZ;
        P3.x = R.Left + tmpX;
        P3.y = R.Top;
        P3.z = StartZ + tmpZ;
      }
      // Left side, rising from R.Left to R.Left + tmpX.
      Polygon3D(P0, P1, P2, P3);
      {
        P0.x = R.Right;
        P0.y = R.Bottom;
        P0.z = StartZ;
        P1.x = R.Right;
        P1.y = R.Bottom;
        P1.z = EndZ;
        P2.x = R.Right - tmpX;
        P2.y = R.Top;
        P2.z = EndZ - tmpZ;
        P3.x = R.Right - tmpX;
        P3.y = R.Top;
        P3.z = StartZ + tmpZ;
      }
      // Right side, rising from R.Right to R.Right - tmpX.
      Polygon3D(P0, P1, P2, P3);
      {
        P0.x = R.Left;
        P0.y = R.Bottom;
        P0.z = StartZ;
        P1.x = R.Right;
        P1.y = R.Bottom;
        P1.z = StartZ;
        P2.x = R.Right - tmpX;
        P2.y = R.Top;
        P2.z = StartZ + tmpZ;
        P3.x = R.Left + tmpX;
        P3.y = R.Top;
        P3.z = StartZ + tmpZ;
      }
      // Front side at StartZ, sloping in by tmpZ toward the top.
      Polygon3D(P0, P1, P2, P3);
    }
    /// <summary>
    /// Draws the outline first, then a filled quad facing +Z. Texture coordinates here put (0,1) at
    /// the top-left corner, a different orientation from InternalRectangle.
    /// </summary>
    public override void RectangleWithZ(TRect Rect, int Z)
    {
      if (Pen.Style != TPenStyle.psClear)
      {
        SetPen();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        OpenGL2.Units.OpenGL2.glVertex3i(Rect.Left, -Rect.Top, -Z);
        OpenGL2.Units.OpenGL2.glVertex3i(Rect.Right, -Rect.Top, -Z);
        OpenGL2.Units.OpenGL2.glVertex3i(Rect.Right, -Rect.Bottom, -Z);
        OpenGL2.Units.OpenGL2.glVertex3i(Rect.Left, -Rect.Bottom, -Z);
        OpenGL2.Units.OpenGL2.glEnd();
      }
      if (Brush.Style != TBrushStyle.bsClear)
      {
        SetColor(Brush.Color);
        SetBrushBitmap();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_QUADS);
        OpenGL2.Units.OpenGL2.glNormal3i(0, 0, 1);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0, 1);
        OpenGL2.Units.OpenGL2.glVertex3i(Rect.Left, -Rect.Top, -Z);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1, 1);
        OpenGL2.Units.OpenGL2.glVertex3i(Rect.Left, -Rect.Bottom, -Z);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1, 0);
        OpenGL2.Units.OpenGL2.glVertex3i(Rect.Right, -Rect.Bottom, -Z);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0, 0);
        OpenGL2.Units.OpenGL2.glVertex3i(Rect.Right, -Rect.Top, -Z);
        OpenGL2.Units.OpenGL2.glEnd();
        EndBrushBitmap();
      }
    }
    /// <summary>
    /// Horizontal quad at height Top spanning Left..Right and Z0..Z1, with normal +Y; Pyramid uses
    /// it for its base.
    /// </summary>
    public override void RectangleY(int Left, int Top, int Right, int Z0, int Z1)
    {
      if (Brush.Style != TBrushStyle.bsClear)
      {
        SetColor(Brush.Color);
        SetBrushBitmap();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_QUADS);
        OpenGL2.Units.OpenGL2.glNormal3i(0, 1, 0);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glEnd();
        EndBrushBitmap();
      }
      if (Pen.Style != TPenStyle.psClear)
      {
        SetPen();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(Right, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glEnd();
      }
    }
    /// <summary>
    /// Vertical quad in the plane X = Left spanning Top..Bottom and Z0..Z1, with normal +X; the
    /// outline is drawn before the fill.
    /// </summary>
    public override void RectangleZ(int Left, int Top, int Bottom, int Z0, int Z1)
    {
      if (Pen.Style != TPenStyle.psClear)
      {
        SetPen();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Bottom, -Z0);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Bottom, -Z1);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glEnd();
      }
      if (Brush.Style != TBrushStyle.bsClear)
      {
        SetColor(Brush.Color);
        SetBrushBitmap();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_QUADS);
        OpenGL2.Units.OpenGL2.glNormal3i(1, 0, 0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0, 1);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1, 1);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Bottom, -Z0);
        OpenGL2.Units.OpenGL2.glTexCoord2f(1, 0);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Bottom, -Z1);
        OpenGL2.Units.OpenGL2.glTexCoord2f(0, 0);
        OpenGL2.Units.OpenGL2.glVertex3i(Left, -Top, -Z1);
        OpenGL2.Units.OpenGL2.glEnd();
        EndBrushBitmap();
      }
    }
    /// <summary>
    /// Translates to the anchor, rotates in the screen plane by RotDegree, then translates back
    /// while adding z. TextOut places the text at the same anchor, so the rotation pivots on (x,
    /// y).
    /// </summary>
    public override void RotateLabel3D(int x, int y, int z, string St, double RotDegree)
    {
      OpenGL2.Units.OpenGL2.glPushMatrix();
      OpenGL2.Units.OpenGL2.glTranslatef(x,-y,0);
      OpenGL2.Units.OpenGL2.glRotatef((float)RotDegree,0,0,1);
      OpenGL2.Units.OpenGL2.glTranslatef(-x,y,z);
      TextOut(x, y, St);
      OpenGL2.Units.OpenGL2.glPopMatrix();
    }
    public override void Sphere(int x, int y, int z, double Radius)
    {
      Sphere((1.0D * x), y, z, Radius);
    }
    /// <summary>
    /// Draws a GLU sphere at (x, -y, -z) inside its own pushed matrix. It draws a filled sphere
    /// with culling and optional texture, then a GLU_LINE wireframe in the pen colour, and restores
    /// GLU_FILL for later quadric users.
    /// </summary>
    public void Sphere(double x, double y,double z, double Radius)
    {
      {
        OpenGL2.Units.OpenGL2.glPushMatrix();
        OpenGL2.Units.OpenGL2.glTranslatef((float)x,(float)(-y),(float)(-z));
        if (Brush.Style != TBrushStyle.bsClear)
          {
          SetColor(Brush.Color);
          OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_CULL_FACE);
          SetBrushBitmap();
          OpenGL2.Units.OpenGL2.gluSphere(Quadric(),Radius,TeeGLCanvas.Units.TeeGLCanvas.TeeSphereSlices,TeeGLCanvas.Units.TeeGLCanvas.TeeSphereStacks);
          EndBrushBitmap();
          OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_CULL_FACE);
        }
        if (Pen.Style != TPenStyle.psClear)
        {
          SetPen();
          OpenGL2.Units.OpenGL2.gluQuadricDrawStyle(Quadric(), OpenGL2.Units.OpenGL2.GLU_LINE);
          OpenGL2.Units.OpenGL2.gluSphere(Quadric(), Radius, TeeGLCanvas.Units.TeeGLCanvas.TeeSphereSlices, TeeGLCanvas.Units.TeeGLCanvas.TeeSphereStacks);
          OpenGL2.Units.OpenGL2.gluQuadricDrawStyle(Quadric(), OpenGL2.Units.OpenGL2.GLU_FILL);
        }
        OpenGL2.Units.OpenGL2.glPopMatrix();

      }
    }
    /// <summary>
    /// Draws a surface through DrawSurface in up to two passes: a fill pass, then, for a solid
    /// style with a visible pen, a wire pass in the pen colour. The canvas-wide DrawStyle is
    /// restored at the end.
    /// </summary>
    public override void Surface3D(TeCanvas.TTeeCanvasSurfaceStyle Style, bool SameBrush, int NumXValues, int NumZValues,
      TeCanvas.TTeeCanvasCalcPoints CalcPoints)
    {
      SurfaceState surfaceState = new SurfaceState();
      surfaceState.CalcPoints=CalcPoints;
      surfaceState.NumZValues=NumZValues;
      surfaceState.NumXValues=NumXValues;
      surfaceState.SameBrush=SameBrush;
      SetPen();
      // SetPen set the pen colour. It is replaced by the brush colour for solid surfaces or when
      // cells carry their own colours, so a non-solid single-colour surface is drawn in the pen
      // colour.
      if ((Style == TeCanvas.TTeeCanvasSurfaceStyle.tcsSolid) | (!surfaceState.SameBrush))
        SetColor(Brush.Color);
      // The series style is applied only when the canvas itself is solid, so a canvas-wide wire or
      // dot style takes precedence.
      if (DrawStyle == TeCanvas.TTeeCanvasSurfaceStyle.tcsSolid)
        SetDrawStyle(Style);
      DrawSurface(this,ref surfaceState);
      if (Pen.Style != TPenStyle.psClear && Style == TeCanvas.TTeeCanvasSurfaceStyle.tcsSolid)
      {
        OpenGL2.Units.OpenGL2.glPolygonMode(OpenGL2.Units.OpenGL2.GL_FRONT_AND_BACK,
          OpenGL2.Units.OpenGL2.GL_LINE);
        SetColor(Pen.Color);
        // SameBrush is forced so the wire pass skips per-cell colours and stays in the pen colour.
        surfaceState.SameBrush=true;
        DrawSurface(this,ref surfaceState);
      }
      SetDrawStyle(DrawStyle);
    }
    /// <summary>
    /// Draws text from the cached glyph display lists. Alignment is worked out in pixels from the
    /// text extent on ReferenceCanvas with the same font. The text is then placed by a pushed
    /// transform, scaled by the font size and drawn with glCallLists: first the shadow, if any,
    /// then the text.
    /// </summary>
    public override void TextOut3D(int X, int Y, int Z, string Text)
    {
      int TA;
      double Size;
      TeCanvas.TTeeShadow Sh;
      int Len;
      TSize R;
      int lTIndex=FontIndex(this);

      // A null string gives Len 0, so glCallLists draws nothing.
      Len = (Text == null) ? 0 : Text.Length;

      ReferenceCanvas.Font.Assign(Font);
      R = ReferenceCanvas.TextExtent(Text);

      TA = FTextAlign;
      // For alignment values below 8 the text moves down by 0.7 of its height, so height 20 gives
      // +14. Otherwise 8 is removed and Y is kept.
      if (TA >= 8)
        TA -= 8;
      else
        Y += (int)Math.Round(0.7 * R.cy);

        // Centre alignment moves the text left by 0.55 of its width. Right alignment moves it left
        // by the width plus half the character count, so width 100 and 10 characters give 105.
        if (TA == Borland.Vcl.Units.Windows.TA_CENTER)
        X -= (int)Math.Round(0.55 * R.cx);
        else if (TA == Borland.Vcl.Units.Windows.TA_RIGHT)
        X -= R.cx + Len / 2;

      if (FontExtrusion>0)
      {
        OpenGL2.Units.OpenGL2.glEnable(OpenGL2.Units.OpenGL2.GL_CULL_FACE);
      }

      OpenGL2.Units.OpenGL2.glPushMatrix();
      // A small fixed offset from the anchor: one unit right, two down and two toward the viewer.
      OpenGL2.Units.OpenGL2.glTranslatef(X + 1, -Y - 2,-Z +2);

      if (TeeGLCanvas.Units.TeeGLCanvas.TeeTextAngleY!=0)
        OpenGL2.Units.OpenGL2.glRotatef((float)TeeGLCanvas.Units.TeeGLCanvas.TeeTextAngleY,1,0,0);
      if (TeeGLCanvas.Units.TeeGLCanvas.TeeTextAngleZ!=0)
        OpenGL2.Units.OpenGL2.glRotatef((float)TeeGLCanvas.Units.TeeGLCanvas.TeeTextAngleZ,0,1,0);

      // Glyph lists are built at a fixed size, so they are scaled by the point size times the
      // width and height factors.
      Size = Font.Size;
      OpenGL2.Units.OpenGL2.glScalef((float)(Size * TeeGLCanvas.Units.TeeGLCanvas.TeeTextWidthFactor),
        (float)(Size * TeeGLCanvas.Units.TeeGLCanvas.TeeTextHeightFactor), 1);
      OpenGL2.Units.OpenGL2.glNormal3i(0, 0, -1);
      // Each byte of the text calls list ListBase + code. Lists were built starting at character
      // 32, so the base is Offset - 32; in slot 0 (Offset 1000), 'A' (65) calls list 1033.
      OpenGL2.Units.OpenGL2.glListBase((uint)(FontCache[lTIndex].Offset-32));
      if (IFont!=null)
      {
        // The shadow is drawn first in its own matrix. It is offset by 0.03 times its horizontal
        // and vertical size in the scaled glyph units, and 0.1 further back.
        Sh = IFont.Shadow ;
        if ((Sh.HorizSize!=0) || (Sh.VertSize!=0))
        {
          OpenGL2.Units.OpenGL2.glPushMatrix();
          OpenGL2.Units.OpenGL2.glTranslatef((float)(0.03 * Sh.HorizSize), -(float)(0.03 * Sh.VertSize), -0.1f);
          SetColor(Sh.Color);
          // Bitmap glyphs are placed with glRasterPos, which goes through the modelview matrix, so
          // the shadow raster position is the origin of the already offset matrix.
          if (FontStyle==TGLFontStyle.fsBitmap)
            OpenGL2.Units.OpenGL2.glRasterPos2i(0,0);

          OpenGL2.Units.OpenGL2.glCallLists(Len, OpenGL2.Units.OpenGL2.GL_UNSIGNED_BYTE,Text);

          OpenGL2.Units.OpenGL2.glPopMatrix();
        }
      }

      SetColor(Font.Color);
      // Bitmap glyphs advance the raster position, so it is reset to the translated origin before
      // the main text, as it was before the shadow.
      if (FontStyle==TGLFontStyle.fsBitmap)
        OpenGL2.Units.OpenGL2.glRasterPos2i(0,0);
      OpenGL2.Units.OpenGL2.glCallLists(Len, OpenGL2.Units.OpenGL2.GL_UNSIGNED_BYTE,Text);
      OpenGL2.Units.OpenGL2.glPopMatrix();

      // Culling is switched off again and the front-face winding set back to counter-clockwise.
      if (FontExtrusion>0)
        {
        OpenGL2.Units.OpenGL2.glDisable(OpenGL2.Units.OpenGL2.GL_CULL_FACE);
        OpenGL2.Units.OpenGL2.glFrontFace(OpenGL2.Units.OpenGL2.GL_CCW);
      }
    }
    public override void TriangleWithZ(TPoint P1, TPoint P2, TPoint P3, int Z)
    {
      PolygonWithZ(new TPoint[] { P1,P2,P3 }, Z);
    }
    #endregion

    /// <summary>
    /// Synchronized locks the instance for the duration of each accessor call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnInit()
    {
      TNotifyEvent result;
      result = FOnInit;
      return result;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnInit(TNotifyEvent Value)
    {
      FOnInit = Value;
    }

    /// <summary>
    /// The event holds one handler: add replaces any previous handler, and remove clears it only
    /// when the same delegate is passed.
    /// </summary>
    [Browsable(false)]
    public event TNotifyEvent OnInit
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnInit(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        if (FOnInit == value)
          set_OnInit(null);
      }
    }

    /// <summary>
    /// 3D perspective gives Perspective/100 with a floor of 6, so 15 gives 0.15 and 2 gives 0.06;
    /// orthogonal or 2D gives 1.
    /// </summary>
    private static double PerspectiveFactor([In] TGLCanvas Self)
    {
      double result;
      if (Self.Is3D && (!Self.View3DOptions.Orthogonal))
        result = Math.Max(6,Self.View3DOptions.Perspective) * 0.01;
      else
        result = 1.0D;
      return result;
    }

    /// <summary>
    /// Builds an RGBA float array with the same value in red, green and blue and alpha 1, so 0.3
    /// gives {0.3, 0.3, 0.3, 1}.
    /// </summary>
    private static float[] GrayVector([In] double Value)
    {
      float[] result = new float[4];
      result[0] = (float)Value;
      result[1] = (float)Value;
      result[2] = (float)Value;
      result[3] = 1.0F;
      return result;
    }

    private static void IgnoreText([In] string Text)
    {
    }

    /// <summary>
    /// Emits four vertices into the caller's GL_QUADS batch at depth GradientZ, setting the colour
    /// before each. The bottom corners get AEndColor and the top corners AStartColor.
    /// </summary>
    private static void VerticalGradient([In] ref RectState a, [In] TGLCanvas Self, TColor AStartColor, TColor AEndColor)
    {
      Self.SetColor(AEndColor);
{
        OpenGL2.Units.OpenGL2.glVertex3i(a.Rect.Right,-a.Rect.Bottom,-Self.GradientZ);
        Self.SetColor(AStartColor);
        OpenGL2.Units.OpenGL2.glVertex3i(a.Rect.Right,-a.Rect.Top,-Self.GradientZ);
        OpenGL2.Units.OpenGL2.glVertex3i(a.Rect.Left,-a.Rect.Top,-Self.GradientZ);
        Self.SetColor(AEndColor);
        OpenGL2.Units.OpenGL2.glVertex3i(a.Rect.Left,-a.Rect.Bottom,-Self.GradientZ);
      }
    }

    /// <summary>
    /// The right corners get AEndColor and the left corners AStartColor.
    /// </summary>
    private static void HorizontalGradient([In] ref RectState a, [In] TGLCanvas Self, TColor AStartColor, TColor AEndColor)
    {
      Self.SetColor(AEndColor);
{
        OpenGL2.Units.OpenGL2.glVertex3i(a.Rect.Right,-a.Rect.Bottom,-Self.GradientZ);
        OpenGL2.Units.OpenGL2.glVertex3i(a.Rect.Right,-a.Rect.Top,-Self.GradientZ);
        Self.SetColor(AStartColor);
        OpenGL2.Units.OpenGL2.glVertex3i(a.Rect.Left,-a.Rect.Top,-Self.GradientZ);
        OpenGL2.Units.OpenGL2.glVertex3i(a.Rect.Left,-a.Rect.Bottom,-Self.GradientZ);
      }
    }

    /// <summary>
    /// The bottom-right corner gets AEndColor and the top-left AStartColor. The other two corners
    /// get the colour SetAverageColor sets from both ends, so the blend runs along the diagonal.
    /// </summary>
    private static void DiagonalGradient([In] ref RectState a, [In] TGLCanvas Self, TColor AStartColor, TColor AEndColor)
    {
      Self.SetColor(AEndColor);
{
        OpenGL2.Units.OpenGL2.glVertex3i(a.Rect.Right,-a.Rect.Bottom,-Self.GradientZ);
        SetAverageColor(AEndColor,AStartColor);
        OpenGL2.Units.OpenGL2.glVertex3i(a.Rect.Right,-a.Rect.Top,-Self.GradientZ);
        Self.SetColor(AStartColor);
        OpenGL2.Units.OpenGL2.glVertex3i(a.Rect.Left,-a.Rect.Top,-Self.GradientZ);
        SetAverageColor(AEndColor,AStartColor);
        OpenGL2.Units.OpenGL2.glVertex3i(a.Rect.Left,-a.Rect.Bottom,-Self.GradientZ);
      }
    }

    /// <summary>
    /// Computes point t (0..16) along the arc at angle π/2 + StartAngle + t·piStep: x from the sine
    /// and y from the cosine, each scaled by its radius. With StartAngle 0 and t 0 the angle is
    /// π/2, giving (tmpXRadius, 0). tmpSin and tmpCos in the state serve as scratch.
    /// </summary>
    private static void PiePoint([In] ref PieStepState a, int t, ref int x, ref int y)
    {
        Borland.Vcl.Units.Math.SinCos(1.5707963267948966 + a.StartAngle + t * a.piStep,ref a.tmpSin,ref a.tmpCos);
        x = (int)Math.Round(a.tmpXRadius * a.tmpSin);
        y = (int)Math.Round(a.tmpYRadius * a.tmpCos);
    }

    /// <summary>
    /// Draws one flat cap at depth z. The arc outline comes first if the pen is visible, then a
    /// triangle fan from the centre through the arc points with the normal along local Y.
    /// </summary>
    private static void PieCover([In] TGLCanvas Self, [In] ref PieStepState a, int z, int ANormal)
    {
      ZState arcState = new ZState();
      arcState.z=z;
      if (Self.Pen.Style!=TPenStyle.psClear)
      {
        Self.SetPen();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_LINE_LOOP);
        PieArcVertices(ref arcState,Self,ref a);
        OpenGL2.Units.OpenGL2.glEnd();
      }
      if (Self.Brush.Style!=TBrushStyle.bsClear)
      {
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_TRIANGLE_FAN);
        Self.SetColor(Self.Brush.Color);
        Self.SetBrushBitmap();
        {
          OpenGL2.Units.OpenGL2.glNormal3i(0,ANormal,0);
          PieArcVertices(ref arcState,Self,ref a);
          OpenGL2.Units.OpenGL2.glEnd();
        }
        Self.EndBrushBitmap();
      }
    }

    /// <summary>
    /// Sends the centre, then the 17 arc points. The Z1 cover walks the arc forward and the other
    /// cover backward, so the two caps wind in opposite directions and each faces out from its own
    /// side under culling.
    /// </summary>
    private static void PieArcVertices([In] ref ZState a, [In] TGLCanvas Self, [In] ref PieStepState b)
    {
      TState vertexState = new TState();
      {
        OpenGL2.Units.OpenGL2.glVertex3i(0,-a.z,0);
        if (a.z==b.Z1)
        {
          for (vertexState.t = 0; vertexState.t <= 16; vertexState.t++)
            PieArcVertex(ref a,Self,ref vertexState,ref b);
        }
        else
        {
          for (vertexState.t = 16; vertexState.t >= 0; vertexState.t--)
            PieArcVertex(ref a,Self,ref vertexState,ref b);
        }
      }
    }

    /// <summary>
    /// Places arc point t at (x, -z, -y), with depth on local Y and the arc in the local X/Z plane.
    /// </summary>
    private static void PieArcVertex([In] ref ZState a, [In] TGLCanvas Self, [In] ref TState b, [In] ref PieStepState c)
    {
      int tmpX = 0;
      int tmpZ = 0;

      PiePoint(ref c,b.t,ref tmpX,ref tmpZ);
{
        OpenGL2.Units.OpenGL2.glVertex3i(tmpX,-a.z,-tmpZ);
      }
    }

    /// <summary>
    /// Draws the curved outer wall as a quad strip with a Z1/Z0 vertex pair for each of the 17 arc
    /// points. With a visible pen it then draws one line down the edge at the start angle. LineTo3D
    /// negates Y and Z, so passing (x, Z, y) lands on the same points as the strip.
    /// </summary>
    private static void PieCurvedSide([In] ref PieStepState a, [In] TGLCanvas Self)
    {
      OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_QUAD_STRIP);
      Self.SetColor(Self.Brush.Color);
      Self.SetBrushBitmap();
      int tmpX = 0;
      int tmpZ = 0;
{
        OpenGL2.Units.OpenGL2.glNormal3i(0,1,0);
        for (int t = 0; t <= 16; t++)
        {
          PiePoint(ref a,t,ref tmpX,ref tmpZ);
          OpenGL2.Units.OpenGL2.glVertex3i(tmpX,-a.Z1,-tmpZ);
          OpenGL2.Units.OpenGL2.glVertex3i(tmpX,-a.Z0,-tmpZ);
        }
      }
      OpenGL2.Units.OpenGL2.glEnd();
      Self.EndBrushBitmap();
      if (Self.Pen.Style!=TPenStyle.psClear)
      {
        PiePoint(ref a,0,ref tmpX,ref tmpZ);
        Self.MoveTo3D(tmpX,a.Z0,tmpZ);
        Self.LineTo3D(tmpX,a.Z1,tmpZ);
      }
    }

    /// <summary>
    /// Draws the flat radial side of the slice at AAngle as a Plane3D from the centre to the arc
    /// edge, spanning Z0..Z1.
    /// </summary>
    private static void PieSide([In] TGLCanvas Self, [In] ref PieStepState a, [In] double AAngle)
    {
      TPoint P;
      // The same quarter turn as PiePoint, so the side meets the curved side at AAngle.
      Borland.Vcl.Units.Math.SinCos(1.5707963267948966 + AAngle,ref a.tmpSin, ref a.tmpCos);
      int tmpX = (int)Math.Round(a.tmpXRadius * a.tmpSin);
      int tmpY = (int)Math.Round(a.tmpYRadius * a.tmpCos);
{
        P.X = 0;
        P.Y = 0;
        TPoint P2;
        P2.X = tmpX;
        P2.Y = -tmpY;
        // Plane3D draws point (X, Y) at depth Z as (X, -Y, -Z), but the pie helpers put the depth
        // on Y. With Y negated and a -90 degree turn about X, it lands at (X, -Z, -Y), the layout
        // of the curved side and covers.
        OpenGL2.Units.OpenGL2.glPushMatrix();
        OpenGL2.Units.OpenGL2.glRotatef(-90f,1,0,0);
        Self.Plane3D(P,P2,a.Z0,a.Z1);
        OpenGL2.Units.OpenGL2.glPopMatrix();
      }
    }

    /// <summary>
    /// Computes the cross product d0 × d2 of the edges from point 2 to point 0 and from point 2 to
    /// point 3, with depths taken from Z0 and Z1 in the state. The third component is stored
    /// negated.
    /// </summary>
    private static void CalcNormal([In] ref NormalState a, [In] ref TPoint[] Points)
    {

      double d2x;
      double d2y;
      double d2z;

      double d0x;
      double d0y;
      double d0z;

      d2x = Points[3].X - Points[2].X;
      d2y = Points[3].Y - Points[2].Y;
      d2z = a.Z1 - a.Z1;
      d0x = Points[0].X - Points[2].X;
      d0y = Points[0].Y - Points[2].Y;
      d0z = a.Z0 - a.Z1;
      a.tmpNormal[0] = (float)(d0y * d2z - d0z * d2y);
      a.tmpNormal[1] = (float)(d0z * d2x - d0x * d2z);
      a.tmpNormal[2] = (float)-(d0x * d2y - d0y * d2x);
    }

    /// <summary>
    /// Emits quad points 0 and 1 at depth Z0 and points 2 and 3 at depth Z1, with Y and Z negated.
    /// </summary>
    private static void AddQuadVertices([In] ref NormalState a, [In] TGLCanvas Self, [In] ref TPoint[] Points)
    {
{
        {
          var withp1 = Points[0];
          OpenGL2.Units.OpenGL2.glVertex3i(withp1.X,-withp1.Y,-a.Z0);
        }
        {
          var withp2 = Points[1];
          OpenGL2.Units.OpenGL2.glVertex3i(withp2.X,-withp2.Y,-a.Z0);
        }
        {
          var withp3 = Points[2];
          OpenGL2.Units.OpenGL2.glVertex3i(withp3.X,-withp3.Y,-a.Z1);
        }
        {
          var withp4 = Points[3];
          OpenGL2.Units.OpenGL2.glVertex3i(withp4.X,-withp4.Y,-a.Z1);
        }
      }
    }

    /// <summary>
    /// Builds 225 outline glyph lists for characters from 32, numbered from the slot's Offset, with
    /// extrusion depth FontExtrusion; no glyph metrics are requested.
    /// </summary>
    private static void CreateOutlines([In] ref IndexState a, [In] TGLCanvas Self, int FontMode)
    {
      if (Borland.Vcl.Units.Windows.wglUseFontOutlines(Self.GetDCHandle(),32,225,(uint)(Self.FontCache[a.Index].Offset)
        ,0,(float)Self.FontExtrusion,FontMode,IntPtr.Zero)==(LongBool)0)
        a.tmp=(int)Borland.Vcl.Units.Windows.GetLastError();
    }

    /// <summary>
    /// Maps the VCL pitch to the Win32 constant; anything other than variable or fixed becomes
    /// default pitch.
    /// </summary>
    private static uint FontPitch([In] TGLCanvas Self)
    {
      uint result;
      switch (Self.Font.Pitch)
      {
        case TFontPitch.fpVariable:
          {
            result = Borland.Vcl.Units.Windows.VARIABLE_PITCH;
            break;
          }
        case TFontPitch.fpFixed:
          {
            result = Borland.Vcl.Units.Windows.FIXED_PITCH;
            break;
          }
        default:
          {
            result = Borland.Vcl.Units.Windows.DEFAULT_PITCH;
            break;
          }
      }
      return result;
    }

    /// <summary>
    /// Rotates (x, y) back out of the arrow frame set up in Arrow, the inverse of the rotation used
    /// there, and rounds to whole pixels. With SinA 1 and CosA 0, (90, 0) becomes (0, -90).
    /// </summary>
    private static TPoint RotatePoint([In] ref CircleStepState a)
    {
      TPoint result;
      result.X = (int)(Math.Round(a.x * a.CosA + a.y * a.SinA));
      result.Y = (int)(Math.Round(-a.x * a.SinA + a.y * a.CosA));
      return result;
    }

    /// <summary>
    /// Draws one quad strip per grid column from 2 to NumXValues inclusive. NumXValues 5 gives
    /// columns 2..5, four strips, and values below 2 draw nothing. Each strip walks Z from
    /// NumZValues-1 down to 0, adding two vertices per step.
    /// </summary>
    private static void DrawSurface([In] TGLCanvas Self, [In] ref SurfaceState a)
    {
      int tmpX = 2;
      int loopTo;
      GridCoordinates b = new GridCoordinates();
      loopTo = a.NumXValues;
      b.tmpX=tmpX;
      if (loopTo>=b.tmpX)
      {
        // The bound is raised by one so the do-while, which stops on equality, includes NumXValues
        // itself.
        loopTo++;
        do {
          OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_QUAD_STRIP);
{
            OpenGL2.Units.OpenGL2.glNormal3i(0,1,0);
            for (b.tmpZ = a.NumZValues - 1; b.tmpZ >= 0; b.tmpZ--)
              SurfaceVertex(Self,ref b,ref a);
          }
          OpenGL2.Units.OpenGL2.glEnd();
          b.tmpX = b.tmpX + 1;
        }
        while (b.tmpX!=loopTo);
      }
    }

    /// <summary>
    /// Asks CalcPoints for cell (tmpX, tmpZ+1) and adds its start and end points as the next vertex
    /// pair of the strip. Per-cell colours are applied only when SameBrush is false, and clNone
    /// keeps the current colour.
    /// </summary>
    private static void SurfaceVertex([In] TGLCanvas Self, [In] ref GridCoordinates a, [In] ref SurfaceState b)
    {
      TColor tmpColor=default(TColor);
      TColor tmpColorEnd=default(TColor);
      TeCanvas.TPoint3D pStart = new TeCanvas.TPoint3D();
      TeCanvas.TPoint3D pEnd=new TeCanvas.TPoint3D();

      if (b.CalcPoints(a.tmpX,a.tmpZ+1,ref pStart,ref pEnd,ref tmpColor,ref tmpColorEnd))
      {
        if (b.SameBrush)
        {
{
            OpenGL2.Units.OpenGL2.glVertex3i(pStart.x,-pStart.y,-pStart.z);
            OpenGL2.Units.OpenGL2.glVertex3i(pEnd.x,-pEnd.y,-pEnd.z);
          }
        }
        else
        {
          if (tmpColor!=Borland.Vcl.Units.Graphics.clNone)
          {
            Self.SetColor(tmpColor);
          }
{
            OpenGL2.Units.OpenGL2.glVertex3i(pStart.x,-pStart.y,-pStart.z);
            if (tmpColorEnd!=Borland.Vcl.Units.Graphics.clNone)
            {
              Self.SetColor(tmpColorEnd);
            }
            OpenGL2.Units.OpenGL2.glVertex3i(pEnd.x,-pEnd.y,-pEnd.z);
          }
        }
      }
      else
      {
        // A cell without points ends the current strip and starts a new one, leaving a gap instead
        // of joining across it. The new strip's normal is -Y.
        OpenGL2.Units.OpenGL2.glEnd();
        OpenGL2.Units.OpenGL2.glBegin(OpenGL2.Units.OpenGL2.GL_QUAD_STRIP);
{
          OpenGL2.Units.OpenGL2.glNormal3i(0,-1,0);
        }
      }
    }
  }
}
