/*
 * Prompt contract: configure text and type, Show, then answer through OnResponseReceived.
 */
namespace ParentChild
{
    public interface IAssetInterface
    {
        void SetMessage(string msg);
        void SetTitle(string title);
        void SetDisclaimerText(string disclaimer);
        void Show();
        event AssetUpdateAgent.UserResponded OnResponseReceived;
        void SetInterfaceType(AssetUpdateAgent.AssetInterfaceType type);
    }
}
