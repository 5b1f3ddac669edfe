/*
 * Contract for a titled message dialog whose responses come back through the OnResponseReceived
 * event.
 */
namespace Core.BL.Authentication
{
    public interface IAuthenticationDialog
    {
        void setMessage(string message);
        void setTitle(string title);


        event Authenticator.ResponseReceived OnResponseReceived;
        void Show();


    }
}
