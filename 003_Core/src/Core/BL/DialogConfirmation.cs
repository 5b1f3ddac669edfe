/*
 * Dialog contract: ask for confirmation, then report the response through an event.
 */
namespace Core.BL
{
    public interface IClickAndPassDialog
    {
        void PromptConfirmation(string title, string message);
        event ClickAndPass.ResponseReceived OnResponseReceived;
    }
}
