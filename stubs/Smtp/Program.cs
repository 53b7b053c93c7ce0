// Stand-in for the office's mail server: Smtp <port> <outbox-dir> <cert.pem> <key.pem>
// Serves SMTP on 127.0.0.1:<port>: EHLO/HELO, STARTTLS (with the given certificate), AUTH LOGIN/PLAIN (any
// credentials), MAIL, RCPT, DATA, RSET, NOOP, QUIT. Mail is taken only after STARTTLS and AUTH; each message is
// written to the outbox as <time>-<n>.eml, its text as the client sent it.
// Mono's SmtpClient offers TLS 1.0 only, which OpenSSL 3 takes at security level 0 alone: openssl.cnf beside this
// program says so, and it is put in the environment before OpenSSL starts.
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using System.Text;

setenv("OPENSSL_CONF", Path.Combine(AppContext.BaseDirectory, "openssl.cnf"), 1);
var cert = X509Certificate2.CreateFromPemFile(args[2], args[3]);
Directory.CreateDirectory(args[1]);
int count = 0;
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{args[0]}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => { try { Serve(client); } catch (Exception e) { Console.WriteLine(e.Message); } finally { client.Close(); } }) { IsBackground = true }.Start();
}

void Serve(TcpClient client)
{
    Stream stream = client.GetStream();
    var (r, w) = Open(stream);
    bool tls = false, auth = false;
    string from = null;
    var to = new List<string>();
    w.Write("220 127.0.0.1 ESMTP stand-in\r\n");
    for (string line; (line = r.ReadLine()) != null;)
    {
        string verb = line.Split(' ')[0].ToUpperInvariant(), arg = line.Length > verb.Length ? line[(verb.Length + 1)..] : "";
        switch (verb)
        {
            case "EHLO": w.Write("250-127.0.0.1\r\n" + (tls ? "250-AUTH LOGIN PLAIN\r\n" : "250-STARTTLS\r\n") + "250 8BITMIME\r\n"); break;
            case "HELO": w.Write("250 127.0.0.1\r\n"); break;
            case "STARTTLS" when !tls:
                w.Write("220 Ready to start TLS\r\n");
                var ssl = new SslStream(stream);
                ssl.AuthenticateAsServer(cert);
                (stream, tls, from) = (ssl, true, null);
                (r, w) = Open(stream);
                to.Clear();
                break;
            case "AUTH" when tls:
                var a = arg.Split(' ');
                if (a[0].ToUpperInvariant() == "LOGIN")
                {
                    w.Write("334 VXNlcm5hbWU6\r\n"); r.ReadLine();
                    w.Write("334 UGFzc3dvcmQ6\r\n"); r.ReadLine();
                }
                else if (a[0].ToUpperInvariant() != "PLAIN") { w.Write("504 Unrecognized authentication type\r\n"); break; }
                else if (a.Length < 2) { w.Write("334 \r\n"); r.ReadLine(); }
                auth = true;
                w.Write("235 Authentication successful\r\n");
                break;
            case "MAIL" when !tls: w.Write("530 Must issue a STARTTLS command first\r\n"); break;
            case "MAIL" when !auth: w.Write("530 Authentication required\r\n"); break;
            case "MAIL": from = Address(arg); to.Clear(); w.Write("250 OK\r\n"); break;
            case "RCPT" when from == null: w.Write("503 Need MAIL command\r\n"); break;
            case "RCPT": to.Add(Address(arg)); w.Write("250 OK\r\n"); break;
            case "DATA" when to.Count == 0: w.Write("503 Need RCPT command\r\n"); break;
            case "DATA":
                w.Write("354 End data with <CR><LF>.<CR><LF>\r\n");
                var text = new StringBuilder();
                for (string l; (l = r.ReadLine()) != null && l != ".";) text.Append(l.StartsWith('.') ? l[1..] : l).Append("\r\n");
                string file = Path.Combine(args[1], $"{DateTime.Now:yyyyMMdd-HHmmss}-{Interlocked.Increment(ref count)}.eml");
                File.WriteAllText(file, text.ToString(), Encoding.Latin1);
                from = null;
                to.Clear();
                w.Write($"250 OK queued as {Path.GetFileName(file)}\r\n");
                break;
            case "RSET": from = null; to.Clear(); w.Write("250 OK\r\n"); break;
            case "NOOP": w.Write("250 OK\r\n"); break;
            case "QUIT": w.Write("221 Bye\r\n"); return;
            default: w.Write("502 Command not recognized\r\n"); break;
        }
    }
}

[DllImport("libc")] static extern int setenv(string name, string value, int overwrite);

static string Address(string arg) => arg[(arg.IndexOf(':') + 1)..].Trim().Trim('<', '>');

// Latin-1 passes the message's bytes through unchanged.
static (StreamReader, StreamWriter) Open(Stream s) => (new StreamReader(s, Encoding.Latin1), new StreamWriter(s, Encoding.Latin1) { AutoFlush = true, NewLine = "\r\n" });
