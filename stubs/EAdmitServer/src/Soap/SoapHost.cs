// Stand-in for the eADMIT server: the HTTP side. HttpListener on the loopback addresses only,
// HTTP Basic authentication, routing of POST /axis/services/<Service> to a SoapService, SOAP 1.1
// envelopes and faults (UTF-8 without BOM).

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;

namespace EAdmitServer.Soap
{
    public sealed class SoapHost : IDisposable
    {
        const string SoapEnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Soap12EnvelopeNs = "http://www.w3.org/2003/05/soap-envelope";
        const string XsiNs = "http://www.w3.org/2001/XMLSchema-instance";
        const string XsdNs = "http://www.w3.org/2001/XMLSchema";
        const string ServicesPrefix = "/axis/services/";

        static readonly Encoding Utf8NoBom = new UTF8Encoding(false);

        readonly Dictionary<string, SoapService> _services = new Dictionary<string, SoapService>(StringComparer.OrdinalIgnoreCase);
        readonly Func<string, string, bool> _authenticate;
        readonly object _serialGate;
        HttpListener _listener;
        Thread _acceptThread;
        volatile bool _stopping;

        /// <summary>Writes one line per call to stderr when true.</summary>
        public bool Verbose;

        /// <summary>The user calls run as when authentication is off.</summary>
        public string AnonymousUser = "";

        /// <summary>Runs before each call, under the serial gate (e.g. to apply time-driven changes).</summary>
        public Action BeforeCall;

        /// <param name="authenticate">user, password → accepted; null turns authentication off.</param>
        /// <param name="serialGate">
        /// when not null, every call runs under this lock, so the services see one call at a time.
        /// </param>
        public SoapHost(Func<string, string, bool> authenticate, object serialGate)
        {
            _authenticate = authenticate;
            _serialGate = serialGate;
        }

        public void Register(SoapService service)
        {
            _services[service.Path] = service;
        }

        public IEnumerable<SoapService> Services { get { return _services.Values; } }

        public int Port { get; private set; }

        public void Start(int port)
        {
            Port = port;
            _listener = new HttpListener();
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Prefixes.Add("http://localhost:" + port + "/");
            if (_authenticate != null)
            {
                _listener.AuthenticationSchemes = AuthenticationSchemes.Basic;
                _listener.Realm = "eADMIT";
            }
            else
            {
                _listener.AuthenticationSchemes = AuthenticationSchemes.Anonymous;
            }
            _listener.IgnoreWriteExceptions = true;
            _listener.Start();
            _acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "accept" };
            _acceptThread.Start();
        }

        void AcceptLoop()
        {
            while (!_stopping)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = _listener.GetContext();
                }
                catch (Exception)
                {
                    if (_stopping) return;
                    continue;
                }
                ThreadPool.QueueUserWorkItem(o => Handle((HttpListenerContext)o), ctx);
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            try
            {
                HandleCore(ctx);
            }
            catch (Exception e)
            {
                Log("internal error: " + e);
                try { ctx.Response.Abort(); } catch { }
            }
        }

        void HandleCore(HttpListenerContext ctx)
        {
            HttpListenerRequest request = ctx.Request;
            string user = AnonymousUser;

            if (_authenticate != null)
            {
                var identity = ctx.User == null ? null : ctx.User.Identity as HttpListenerBasicIdentity;
                if (identity == null || !_authenticate(identity.Name, identity.Password))
                {
                    Log(string.Format("401 {0} {1} (user '{2}')", request.HttpMethod, request.RawUrl, identity == null ? "" : identity.Name));
                    Drain(request);
                    ctx.Response.StatusCode = 401;
                    ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"eADMIT\"");
                    WriteText(ctx.Response, "text/plain; charset=utf-8", "401 Unauthorized: wrong user or password\n");
                    return;
                }
                user = identity.Name;
            }

            string path = request.Url.AbsolutePath;
            while (path.StartsWith("//", StringComparison.Ordinal))
                path = path.Substring(1);   // a base URL typed with a trailing "/" gives //axis

            if (!path.StartsWith(ServicesPrefix, StringComparison.OrdinalIgnoreCase))
            {
                Drain(request);
                ctx.Response.StatusCode = 404;
                WriteText(ctx.Response, "text/plain; charset=utf-8", "eADMIT stand-in server: services are at " + ServicesPrefix + "<Service>\n");
                return;
            }
            string serviceName = path.Substring(ServicesPrefix.Length).TrimEnd('/');
            SoapService service;
            if (!_services.TryGetValue(serviceName, out service))
            {
                Drain(request);
                ctx.Response.StatusCode = 404;
                WriteText(ctx.Response, "text/plain; charset=utf-8", "No service '" + serviceName + "'\n");
                return;
            }
            if (request.HttpMethod != "POST")
            {
                Drain(request);
                var sb = new StringBuilder();
                sb.AppendLine(service.Path + " (" + service.BindingNamespace + "): stand-in eADMIT service, SOAP 1.1 RPC/encoded over POST.");
                foreach (SoapOperation op in service.Operations)
                    sb.AppendLine((op.Implementation != null ? "  " : "  (not implemented) ") + op.Name);
                WriteText(ctx.Response, "text/plain; charset=utf-8", sb.ToString());
                return;
            }

            Caller.UserId = user;
            try
            {
                Dispatch(ctx, service, user);
            }
            finally
            {
                Caller.UserId = null;
            }
        }

        void Dispatch(HttpListenerContext ctx, SoapService service, string user)
        {
            SoapOperation op = null;
            bool reading = true;   // errors until the arguments are read are the request's fault
            string serviceNs = service.BindingNamespace;
            try
            {
                object[] args;
                byte[] body = ReadAll(ctx.Request.InputStream);
                var settings = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Prohibit,
                    XmlResolver = null,
                    IgnoreComments = true,
                    IgnoreProcessingInstructions = true,
                };
                using (XmlReader reader = XmlReader.Create(new MemoryStream(body), settings))
                {
                    reader.MoveToContent();
                    if (reader.LocalName != "Envelope")
                        throw new SoapClientError("The request is not a SOAP envelope");
                    if (reader.NamespaceURI == Soap12EnvelopeNs)
                        throw new SoapClientError("SOAP 1.2 is not supported; use SOAP 1.1");
                    if (reader.NamespaceURI != SoapEnvelopeNs)
                        throw new SoapClientError("Unknown envelope namespace '" + reader.NamespaceURI + "'");
                    reader.ReadStartElement();
                    reader.MoveToContent();
                    if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Header" && reader.NamespaceURI == SoapEnvelopeNs)
                    {
                        reader.Skip();
                        reader.MoveToContent();
                    }
                    if (reader.NodeType != XmlNodeType.Element || reader.LocalName != "Body" || reader.NamespaceURI != SoapEnvelopeNs)
                        throw new SoapClientError("The envelope has no Body");
                    if (reader.IsEmptyElement)
                        throw new SoapClientError("The Body is empty");
                    reader.ReadStartElement();
                    reader.MoveToContent();
                    if (reader.NodeType != XmlNodeType.Element)
                        throw new SoapClientError("The Body holds no operation element");
                    op = service.Find(reader.LocalName, reader.NamespaceURI);
                    if (op == null)
                        throw new SoapClientError(string.Format("Service {0} has no operation {{{1}}}{2}", service.Path, reader.NamespaceURI, reader.LocalName));
                    if (op.Implementation == null)
                        throw new ServerFault("NotImplemented", "Operation {0}.{1} is not implemented by the stand-in eADMIT server", service.Path, op.Name);
                    args = service.ReadArguments(op, reader);
                }
                reading = false;
                object result;
                try
                {
                    // The result is copied before the state can change again, because it is
                    // serialized after the lock is released.
                    if (_serialGate != null)
                    {
                        lock (_serialGate)
                            result = Invoke(service, op, args);
                    }
                    else
                    {
                        result = Invoke(service, op, args);
                    }
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
                byte[] response = WriteEnvelope(serviceNs, w => service.WriteResult(op, w, result));
                Log(string.Format("200 {0}.{1} ({2})", service.Path, op.Name, user));
                Send(ctx.Response, 200, response);
            }
            catch (Exception e)
            {
                string code, text;
                if (e is SoapClientError || (reading && !(e is ServerFault)))
                {
                    code = "soap:Client";
                    text = e.Message + (e.InnerException != null ? ": " + e.InnerException.Message : "");
                }
                else if (e is ServerFault)
                {
                    code = "soap:Server";
                    text = ((ServerFault)e).FaultString;
                }
                else
                {
                    code = "soap:Server";
                    text = new ServerFault("InternalError", e.GetType().Name + ": " + e.Message).FaultString;
                }
                Log(string.Format("500 {0}.{1} ({2}): {3}", service.Path, op == null ? "?" : op.Name, user, text));
                if (Verbose && !(e is ServerFault) && !(e is SoapClientError))
                    Log(e.ToString());
                byte[] fault = WriteEnvelope(serviceNs, w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapEnvelopeNs);
                    w.WriteElementString("faultcode", code);
                    w.WriteElementString("faultstring", text);
                    // .NET clients raise SoapHeaderException for a fault without detail.
                    w.WriteStartElement("detail");
                    w.WriteElementString("operation", op == null ? "" : service.Path + "." + op.Name);
                    w.WriteEndElement();
                    w.WriteEndElement();
                }, false);
                Send(ctx.Response, 500, fault);
            }
        }

        object Invoke(SoapService service, SoapOperation op, object[] args)
        {
            if (BeforeCall != null)
                BeforeCall();
            return ObjectXml.DeepCopy(op.Implementation.Invoke(service.Implementation, args));
        }

        static byte[] WriteEnvelope(string serviceNs, Action<XmlWriter> body, bool encoded = true)
        {
            var ms = new MemoryStream();
            var settings = new XmlWriterSettings { Encoding = Utf8NoBom, Indent = false };
            using (XmlWriter w = XmlWriter.Create(ms, settings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapEnvelopeNs);
                w.WriteAttributeString("xmlns", "soap", null, SoapEnvelopeNs);
                w.WriteAttributeString("xmlns", "soapenc", null, SoapService.SoapEncoding);
                w.WriteAttributeString("xmlns", "tns", null, serviceNs);
                w.WriteAttributeString("xmlns", "types", null, serviceNs + "/encodedTypes");
                w.WriteAttributeString("xmlns", "xsi", null, XsiNs);
                w.WriteAttributeString("xmlns", "xsd", null, XsdNs);
                w.WriteStartElement("soap", "Body", SoapEnvelopeNs);
                if (encoded)
                    w.WriteAttributeString("soap", "encodingStyle", SoapEnvelopeNs, SoapService.SoapEncoding);
                body(w);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            return ms.ToArray();
        }

        static void Send(HttpListenerResponse response, int status, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.OutputStream.Close();
        }

        static void WriteText(HttpListenerResponse response, string contentType, string text)
        {
            byte[] b = Utf8NoBom.GetBytes(text);
            response.ContentType = contentType;
            response.ContentLength64 = b.Length;
            response.OutputStream.Write(b, 0, b.Length);
            response.OutputStream.Close();
        }

        static byte[] ReadAll(Stream s)
        {
            var ms = new MemoryStream();
            s.CopyTo(ms);
            return ms.ToArray();
        }

        static void Drain(HttpListenerRequest request)
        {
            try
            {
                if (request.HasEntityBody)
                    request.InputStream.CopyTo(Stream.Null);
            }
            catch { }
        }

        void Log(string line)
        {
            if (Verbose)
                Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + line);
        }

        public void Dispose()
        {
            _stopping = true;
            try { _listener.Stop(); _listener.Close(); } catch { }
        }
    }
}
