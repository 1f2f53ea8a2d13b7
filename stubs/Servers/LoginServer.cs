// Stand-in for the game's servers: the login server. It authorizes the platform SDK's code and
// checks account/password (or registers, or lets a guest in), then names the platform server.
using System;
using System.Collections.Generic;
using telnorix.proto.msg;

namespace Servers
{
    internal sealed class LoginServer
    {
        public readonly Dictionary<uint, Action<Connection, byte[]>> Handlers = new Dictionary<uint, Action<Connection, byte[]>>();
        private readonly ServerHost _host;

        public LoginServer(ServerHost host)
        {
            _host = host;
            Handlers.On<AuthorizeRequest>(MessageIDManager.AuthorizeRequestID, OnAuthorize);
            Handlers.On<QuestCDKey>(MessageIDManager.LoginHandshakeRequestID, OnQuestCDKey);
        }

        /// <summary>The SDK's code is the platform account; the reply hands it back as the cdkey.</summary>
        private void OnAuthorize(Connection c, AuthorizeRequest req)
        {
            AuthorizeResponse resp = new AuthorizeResponse();
            if (string.IsNullOrEmpty(req.code))
            {
                resp.result = 113;
            }
            else
            {
                resp.name = req.code;
                resp.id = req.code;
                resp.cdkey = req.code;
                resp.token = _host.Accounts.Rng.Next().ToString("x8");
            }
            c.Send(MessageIDManager.AuthorizeResponseID, resp);
        }

        private void OnQuestCDKey(Connection c, QuestCDKey req)
        {
            QuestCDKeyResp resp = new QuestCDKeyResp();
            Account a;
            _host.Accounts.ByKey.TryGetValue(req.cdkey ?? string.Empty, out a);
            if (string.IsNullOrEmpty(req.cdkey))
            {
                resp.result = 109;
            }
            else if (req.do_register == 1)
            {
                if (a != null)
                {
                    resp.result = 111;
                }
                else
                {
                    a = _host.Accounts.Create(req.cdkey, req.password ?? string.Empty);
                }
            }
            else if (a == null)
            {
                if (req.tourist == 1)
                {
                    a = _host.Accounts.Create(req.cdkey, req.password ?? string.Empty);
                }
                else
                {
                    resp.result = 51;
                }
            }
            else if (a.Password != (req.password ?? string.Empty))
            {
                resp.result = 110;
            }
            if (resp.result == 0)
            {
                a.Session = (uint)_host.Accounts.Rng.Next(1, int.MaxValue);
                a.LoginIndex = _host.Accounts.NewLoginIndex();
                resp.acc_id = a.Id;
                resp.session_id = a.Session;
                resp.login_index = a.LoginIndex;
                resp.plat_ip = ServerHost.Address;
                resp.plat_port = (uint)_host.PlatPort;
                c.Account = a;
            }
            c.Send(MessageIDManager.LoginHandshakeResonpseID, resp);
        }
    }
}
