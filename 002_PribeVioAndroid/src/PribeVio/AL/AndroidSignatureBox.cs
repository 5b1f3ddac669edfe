/*
 * A custom Android View that serves as the drawing surface for a shared SignatureBox. Touch events
 * are passed to the SignatureBox, which draws back through the IDrawingSurface methods onto an
 * offscreen bitmap, and OnDraw copies that bitmap to the screen. The bitmap is sized on first
 * layout and filled with the background colour. A saved signature can be shown in a separate
 * ImageView instead of the drawing view, and SaveImageFile writes the current bitmap as a JPEG
 * named by a new GUID.
 */
using Core.BL.SignatureBox;
using System;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using System.IO;
using Android.Net;


namespace PribeVio.AL
{
    public class AndroidSignatureBox : View, IDrawingSurface
    {
        private string ANDROID_DATA_DIR = IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES;       
        const string TAG = "AndroidDrawingSurface";

        Paint _paint;
        Paint _paintBm;
        Canvas _canvas;


        Bitmap _bmp;
        Rect _drawViewRect;

        SignatureBox _signatureBox;

        Color _backGroundColor, _penColor;

        Context _context;

        int _layoutLeft,_layoutRight, _layoutTop, _layoutBottom;

        public bool CanvasIsClean
        {
            get { return _signatureBox.CanvasIsClean; }
        }

        public bool SaveExistingImage
        {
            get { return _signatureBox.SaveExistingImage; }
        }

        public ImageView ExistingImage
        {
            get;
            set;
        }

        private void init(Context context)
        {
            _context = context;
        }

        public AndroidSignatureBox(Context context)
            :
            base(context)
        {
            init(context);
        }

        public AndroidSignatureBox(Context context, IAttributeSet attrs)
            :
            base(context, attrs)
        {
            init(context);

            // The SignatureBox and both paints are created only in this constructor, which is the
            // one Android calls when inflating the view from layout XML.
            _signatureBox = new SignatureBox(this);
            SetWillNotDraw(false);

            DrawingCacheEnabled = true;

            // Indices 0, 1 and 2 of the signature styleable are pen width, pen colour and
            // background colour, each falling back to a resource value; Recycle in finally returns
            // the TypedArray even if reading fails.
            TypedArray theme = _context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.signature, 0, 0);

            float penWidth = 0;
            try
            {
                _backGroundColor = theme.GetColor(2, context.Resources.GetColor(Resource.Color.signaturebox_backgorund));
                _penColor = theme.GetColor(1, context.Resources.GetColor(Resource.Color.signaturebox_pen));
                penWidth = theme.GetDimension(0, context.Resources.GetDimension(Resource.Dimension.signaturebox_width));
                _signatureBox.SetInitialPenSize(penWidth);
            }
            catch (Exception e)
            {
                Log.e(TAG, "Error setting resource values", e);
            }
            finally
            {
                theme.Recycle();
            }

            _paint = new Paint(PaintFlags.AntiAlias);
            _paint.Color = new Color(_penColor);
            _paint.AntiAlias = true;
            _paint.SetStyle(Paint.Style.FillAndStroke);
            _paint.StrokeJoin = Paint.Join.Round;
            _paint.StrokeCap = Paint.Cap.Round;
            _paint.StrokeWidth = penWidth;

            // This paint only copies the bitmap onto the screen in OnDraw, so its colour and
            // stroke do not tint the drawn signature.
            _paintBm = new Paint(PaintFlags.AntiAlias);
            _paintBm.Color = new Color(Color.Black);
            _paintBm.AntiAlias = true;
            _paintBm.SetStyle(Paint.Style.Stroke);
            _paintBm.StrokeJoin = Paint.Join.Round;
            _paintBm.StrokeCap = Paint.Cap.Round;
        }

        public AndroidSignatureBox(Context context, IAttributeSet attrs, int defStyle)
            :
            base(context, attrs, defStyle)
        {
            init(context);       
        }

        #region IDrawingSurface implementation 

        public void SetBrushWidth(float w)
        {
            _paint.StrokeWidth = w;
        }

        public void DrawPoint(float x, float y)
        {
            _canvas.DrawPoint(x, y, _paint);
        }

        public void Update()
        {
            PostInvalidate();
        }

        public bool PointIsInBounds(float x, float y)
        {
            // Touch coordinates are relative to the view, while _drawViewRect uses parent
            // coordinates, so Left and Top are added; with Left=20, x=5 checks 25 against
            // 20..Right.
            return _drawViewRect.Contains(Left + (int)x, Top + (int)y);
        }

        #endregion

        protected override void OnDraw(Canvas canvas)
        {
            canvas.DrawBitmap(_bmp, 0, 0, _paintBm);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {

            // Multi-finger gestures are rejected, while single-pointer events return true so the
            // view keeps receiving the Move and Up events of the gesture.
            if (e.PointerCount > 1)
                return false;

            switch (e.Action)
            {
                case MotionEventActions.Move:
                    _signatureBox.HandlePenMove(e.GetX(), e.GetY());
                    break;
                case MotionEventActions.Down:
                    // Bounds are refreshed at each pen-down so the hit test matches the view's
                    // current position.
                    SetDrawingBounds();
                    _signatureBox.HandlePenDown(e.GetX(), e.GetY());
                    break;
                case MotionEventActions.Up:
                // A cancelled gesture ends the stroke the same way as lifting the pen.
                case MotionEventActions.Cancel:
                    _signatureBox.HandlePenUp(e.GetX(), e.GetY());
                    break;
            }
            return true;

        }

        public void SetDrawingBounds()
        {
            _drawViewRect = new Rect(Left, Top, Right, Bottom);
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);

            _layoutLeft = left;
            _layoutRight = right;
            _layoutTop = top;
            _layoutBottom = bottom;

            // The bitmap is made only once, at first layout, so later layout passes keep the drawn
            // strokes and the original size.
            if(null == _bmp)
                NewBitmapCanvas(_layoutLeft,_layoutTop,_layoutRight,_layoutBottom);
            
            // When an existing image is to be kept, the drawing view is hidden so the ImageView
            // shows instead.
            if(SaveExistingImage)
                Visibility = ViewStates.Gone;
        }


        private void NewBitmapCanvas(int left, int top, int right, int bottom)
        {
            _bmp = null;
            _canvas = null;
            // Width and height come from the layout bounds, e.g. left 0 and right 400 give a
            // 400-pixel-wide bitmap.
            _bmp = Bitmap.CreateBitmap(right - left, bottom - top, Bitmap.Config.Argb8888);
            _canvas = new Canvas(_bmp);
            _canvas.DrawColor(_backGroundColor);
        }


        public void ClearCanvas()
        {
            if (null != ExistingImage)
            {
                ExistingImage.Visibility = ViewStates.Gone;
                _signatureBox.SaveExistingImage = false;
            }
            // The ImageView is hidden and the flag reset first so the cleared drawing view
            // replaces the saved image.
            Visibility = ViewStates.Visible;


            _signatureBox.ClearSurface();

        }

        public void Clear()
        {

            // A fresh background-filled bitmap replaces the old one and discards all strokes,
            // reusing the last layout size.
            NewBitmapCanvas(_layoutLeft,_layoutTop,_layoutRight,_layoutBottom);
    
        }

        public string SaveImageFile()
        {
            // Scaling to the same size gives a filtered copy of the bitmap to compress.
            Bitmap newBmp = Bitmap.CreateScaledBitmap(_bmp, _bmp.Width, _bmp.Height, true);

            string id = System.Guid.NewGuid().ToString();

            // FileMode.Create overwrites a file of the same name; the JPEG is written at quality
            // 100.
            using (var stream = new FileStream(System.IO.Path.Combine(ANDROID_DATA_DIR, id + ".jpg"), FileMode.Create))
            {
                newBmp.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
            }

            // The GUID is returned without the ".jpg" extension.
            return id;
        }

        public void LoadExistingImage()
        {
            // Marking the canvas not clean and keeping the existing image makes OnLayout hide the
            // drawing view so this ImageView is shown.
            _signatureBox.CanvasIsClean = false;
            _signatureBox.SaveExistingImage = true;

            if (null != ExistingImage)
            {
                ExistingImage.Visibility = ViewStates.Visible;
            }
        }

    }
}
