/*
 * Draws a handwritten signature onto an IDrawingSurface, turning pen events into quadratic curves
 * whose width shrinks as the pen moves faster. HandlePenDown, HandlePenMove and HandlePenUp feed
 * the onTouch methods, which shift a three-point window of start, previous and current points.
 * Each move smooths the velocity, derives a width and calls drawLine, which stamps dots along a
 * curve between midpoints. Leaving the surface bounds ends the stroke and re-entering starts a new
 * one, while CanvasIsClean reports whether the pen has gone down since construction or
 * ClearSurface.
 */
using System;

using Core.DL;

namespace Core.BL.SignatureBox
{
    /// <summary>
    /// Immutable pen sample carrying an Environment.TickCount timestamp in milliseconds.
    /// </summary>
    public class Point
    {
        private float x;
        private float y;
        private long time;

        public float X
        {
            get { return x; }
        }

        public float Y
        {
            get { return y; }
        }

        public long Time
        {
            get { return time; }
        }

        public Point(float X, float Y, long Time)
        {
            x = X;
            y = Y;
            time = Time;
        }

        public float DistanceTo(Point start)
        {
            float distance;
            distance = (float)Math.Sqrt(Math.Pow(x - start.x, 2) + Math.Pow(y - start.y, 2));
            return distance;
        }

        public float VelocityFrom(Point start)
        {
            // Equal timestamps divide by 1, avoiding division by zero, e.g. (0,0) at tick 100 to
            // (3,4) at tick 105 gives 5/5 = 1, and the same points at one tick give 5.
            return DistanceTo(start) / (time == start.time ? 1 : time - start.time);
        }
    }

    public class SignatureBox
    {
        private const string TAG = "SignatureBox";
        private const float MIN_PEN_SIZE = 1.0f;
        private const float MIN_INCREMENT = 0.01f;
        private const float INCREMENT_CONSTANT = .0005f;
        private const float DRAWING_CONSTANT = .0085f;
        private const float MAX_VELOCITY_BOUND = 15f;
        private const float MIN_VELOCITY_BOUND = 1.6f;
        private const float STROKE_DES_VELOCITY = 1f;

        private Point _previousPoint;
        private Point _startPoint;
        private Point _currentPoint;
        private float _lastVelocity;
        private float _lastWidth;
        private float _penSize;
        private bool _reset;
        private bool _ignoreTouch;


        private IDrawingSurface _surface;

        /// <summary>
        /// Weight of the newest raw velocity in the low-pass filter applied in onTouchMoveEvent.
        /// </summary>
        private float VELOCITY_FILTER_WEIGHT = .2f;

        public bool CanvasIsClean
        {
            get { return _reset; }
            set { _reset = value; }
        }

        public bool SaveExistingImage { get; set; }

        public SignatureBox(IDrawingSurface surface)
        {
            _surface = surface;
            _reset = true;
        }

        public void SetInitialPenSize(float s)
        {
            _penSize = s;
        }

        public void ClearSurface()
        {
            _reset = true;
            _previousPoint = null;
            _startPoint = null;
            _currentPoint = null;
            _lastVelocity = 0;
            _lastWidth = 0;
            _surface.Clear();
            _surface.Update();
        }

        /// <summary>
        /// Outside the bounds the first move ends the stroke and later ones are ignored; the first
        /// move back inside starts a fresh stroke instead of joining the old one.
        /// </summary>
        public void HandlePenMove(float x, float y)
        {
            if (!_surface.PointIsInBounds(x, y))
            {
                if (!_ignoreTouch)
                {
                    _ignoreTouch = true;
                    onTouchUpEvent(x, y);

                    return;
                }
            }
            else
            {
                if (_ignoreTouch)
                {
                    _ignoreTouch = false;
                    onTouchDownEvent(x, y);

                    return;
                }

                onTouchMoveEvent(x, y);
            }
        }

        public void HandlePenDown(float x, float y)
        {
            _reset = false;
            _ignoreTouch = false;
            onTouchDownEvent(x, y);
        }

        public void HandlePenUp(float x, float y)
        {
            onTouchUpEvent(x, y);
        }

        /// <summary>
        /// All three window points start at the pen-down position so the first curve begins exactly
        /// there; width restarts at _penSize and velocity at 0.
        /// </summary>
        private void onTouchDownEvent(float x, float y)
        {
            _previousPoint = null;
            _startPoint = null;
            _currentPoint = null;
            _lastVelocity = 0;
            _lastWidth = _penSize;
            _currentPoint = new Point(x, y, Environment.TickCount);
            _previousPoint = _currentPoint;
            _startPoint = _previousPoint;
            _surface.Update();
        }

        private void onTouchUpEvent(float x, float y)
        {
            // No stroke in progress, as before any pen down or after ClearSurface, so nothing is
            // drawn.
            if (_previousPoint == null)
            {
                return;
            }

            _startPoint = _previousPoint;
            _previousPoint = _currentPoint;
            _currentPoint = new Point(x, y, Environment.TickCount);
            // The last segment tapers toward width 0, which draw raises to 1.
            drawLine(_lastWidth, 0.0f, _lastVelocity);
            _surface.Update();
        }

        private void onTouchMoveEvent(float x, float y)
        {
            if (_previousPoint == null)
            {
                return;
            }

            _startPoint = _previousPoint;
            _previousPoint = _currentPoint;
            _currentPoint = new Point(x, y, Environment.TickCount);
            float velocity = _currentPoint.VelocityFrom(_previousPoint);
            // Example: raw 5 with last 0 gives 0.2*5 + 0.8*0 = 1, damping sudden jumps.
            velocity = VELOCITY_FILTER_WEIGHT * velocity + (1 - VELOCITY_FILTER_WEIGHT) * _lastVelocity;
            float strokeWidth = getStrokeWidth(velocity);
            drawLine(_lastWidth, strokeWidth, velocity);

            _lastVelocity = velocity;
            _lastWidth = strokeWidth;

            _surface.Update();
        }

        private void drawLine(float lastWidth, float currentWidth, float velocity)
        {
            // The curve runs from the midpoint of start and previous to the midpoint of previous
            // and current, with previous as control point, so consecutive segments meet at shared
            // midpoints.
            Point midPoint1 = midPoint(_previousPoint, _startPoint);
            Point midPoint2 = midPoint(_currentPoint, _previousPoint);

            draw(midPoint1, _previousPoint, midPoint2, lastWidth, currentWidth, velocity);
        }

        private void draw(Point p0, Point p1, Point p2, float lastWidth, float currentWidth, float velocity)
        {
            float startX, endX, startY, endY, pixelX, pixelY, increment;

            // Inside (1.6, 15) the step shrinks as velocity rises, e.g. v = 5 gives 0.0085 -
            // 0.0025 = 0.006, about 167 dots; outside it the step is 0.01, giving 100 dots.
            if (velocity > MIN_VELOCITY_BOUND && velocity < MAX_VELOCITY_BOUND)
            {
                increment = DRAWING_CONSTANT - velocity * INCREMENT_CONSTANT;
            }
            else
            {
                increment = MIN_INCREMENT;
            }

            for (float i = 0; i < 1; i += increment)
            {
                // Two levels of linear interpolation give the quadratic Bezier point at parameter
                // i.
                startX = getPt(p0.X, p1.X, i);
                startY = getPt(p0.Y, p1.Y, i);
                endX = getPt(p1.X, p2.X, i);
                endY = getPt(p1.Y, p2.Y, i);
                pixelX = getPt(startX, endX, i);
                pixelY = getPt(startY, endY, i);

                // Width blends linearly from the previous segment's end width to this one's, so
                // joins show no step.
                float calcWidth = lastWidth + (currentWidth - lastWidth) * i;

                _surface.SetBrushWidth(calcWidth < 1.0f ? 1.0f : calcWidth);
                _surface.DrawPoint(pixelX, pixelY);
            }
        }

        private float getPt(float n1, float n2, float perc)
        {
            float diff = n2 - n1;
            return n1 + (diff * perc);
        }

        private Point midPoint(Point p1, Point p2)
        {
            return new Point((p1.X + p2.X) / 2.0f, (p1.Y + p2.Y) / 2.0f, (p1.Time + p2.Time) / 2);
        }

        private float getStrokeWidth(float velocity)
        {
            // E.g. pen size 3 at velocity 1 gives width 2; results below 1, including negative
            // ones, are raised to 1 in draw.
            return _penSize - (velocity * STROKE_DES_VELOCITY);
        }
    }


}
