using System.Linq;

namespace Core.BL.SignatureBox
{
    /// <summary>
    /// Provides the contract and behavior for a component that allows a 
    /// user to draw on a surface, and save the result as an image file to 
    /// the mobile device's storage.
    /// </summary>
    public interface IDrawingSurface
    {
        /// <summary>
        /// Takes a float, like the coordinates of DrawPoint. The contract gives no unit or valid
        /// range for the width, and does not say what zero or negative values do, so each
        /// implementation decides. It also does not say whether a new width affects points already
        /// drawn.
        /// </summary>
        void SetBrushWidth(float w);
        /// <summary>
        /// Draws a solid colored point at the specified coordinates.
        /// </summary>
        /// <param name="x">
        /// Pixel column to draw the point (horizontal)
        /// </param>
        /// <param name="y">
        /// Pixel row to draw the point (vertical)
        /// </param>
        void DrawPoint(float x, float y);

        /// <summary>
        /// Signals the drawing surface to update its display of any recently drawn pixels
        /// </summary>
        void Update();

        /// <summary>
        /// Detects whether the coordinates point to a location occupied by the control
        /// </summary>
        /// <param name="x">
        /// Pixel column (horizontal) to test
        /// </param>
        /// <param name="y">
        /// Pixel Row (vertical) to test
        /// </param>
        /// <returns>
        /// True if the coordinates point to an existing pixel in the component. False otherwise.
        /// </returns>
        bool PointIsInBounds(float x, float y);

        /// <summary>
        /// Wipes the image from the canvas, effectively returning it to a blank Alpha = 0 image.
        /// </summary>
        void Clear();

        /// <summary>
        /// Saves a PNG image copy of the control's present contents to a file on
        /// the device's file system, and returns the entire path string.
        /// </summary>
        /// <returns>The path where image was saved, and the saved filename</returns>
        /// <remarks>
        /// The return result is consumed elsewhere by other components
        /// </remarks>
        string SaveImageFile();

        /// <summary>
        /// Loads an existing signature image file back into the canvas from the device's file system.
        /// </summary>
        /// <remarks>
        /// This operation is used
        /// when a prior signature needs to be loaded so that the user can make additional marks
        /// on top of (or in addition to) the signature.
        /// </remarks>
        void LoadExistingImage();
    }
}
