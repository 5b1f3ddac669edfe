/*
 * Contract for a titled progress display that takes a percentage and is shown and dismissed by
 * callers.
 */
namespace Core.BL.Authentication
{
    public interface IProgressIndicator
    {
        void setTitle(string title);
        void setMessage(string message);
        void setProgress(int percent);    
        void show();
        void dismiss();
    }
}
