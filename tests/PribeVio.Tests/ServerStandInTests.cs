using System.Threading.Tasks;
using Core.BL;
using Core.BL.Authentication;
using Core.DL;
using Xunit;

namespace PribeVio.Tests
{
    [Collection("server")]
    public class ServerStandInTests
    {
        readonly ServerStandIn _server;

        public ServerStandInTests(ServerStandIn server)
        {
            _server = server;
        }

        // the app's log-on: Authenticator with its dialogs answered as a user does (OK to "sync first")
        class LogOn : Authenticator
        {
            public readonly TaskCompletionSource<LoginCompleteEventArgs> Completed = new TaskCompletionSource<LoginCompleteEventArgs>();

            public LogOn(Dialog dialog) : base(dialog, dialog, dialog)
            {
                OnLoginComplete += (sender, e) => Completed.TrySetResult(e);
            }

            public override bool IsConnected()
            {
                return true;
            }
        }

        class Dialog : IAuthenticationDialog, IProgressIndicator
        {
            public event Authenticator.ResponseReceived OnResponseReceived = delegate { };
            public void setMessage(string message) { }
            public void setTitle(string title) { }
            public void setProgress(int percent) { }
            public void show() { }
            public void dismiss() { }
            public void Show() { OnResponseReceived(this, new Authenticator.ResponseReceivedEventArgs { Response = Authenticator.UserResponse.OK }); }
        }

        async Task<Authenticator.LoginCompleteEventArgs> LogOnAs(Database db, string username, string password, int clientUid)
        {
            var logOn = new LogOn(new Dialog());
            logOn.Authenticate(_server.Connection, db, username, password, clientUid);
            return await logOn.Completed.Task;
        }

        [Fact]
        public async Task LogOnStoresTheClientsEmployeeFromTheServerAndChecksThePasswordAgainstItsHash()
        {
            Database db = _server.NewDatabase();
            Authenticator.LoginCompleteEventArgs result = await LogOnAs(db, "inspector", "inspect123", 1);

            Assert.True(result.AuthenticationSucceeded);
            Assert.True(result.RequiresSync);
            Employee employee = db.GetEmployeeByEmployeeID(10);
            Assert.Equal(1, employee.ClientUID);
            Assert.Equal("77E4B1CF-7383-4BC4-BFB1-0F428A7CDE9D", employee.RoleID);
            Assert.True(BCrypt.Net.BCrypt.Verify("inspect123", employee.pwbcrypthash));

            Assert.False((await LogOnAs(_server.NewDatabase(), "inspector", "wrong", 1)).AuthenticationSucceeded);
            Database other = _server.NewDatabase();
            Assert.False((await LogOnAs(other, "inspector", "inspect123", 2)).AuthenticationSucceeded);
            Assert.Null(other.GetEmployeeByEmployeeID(10));
        }
    }
}
