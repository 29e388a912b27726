// NHServer (stand-in for the survey server): HTTP listener and SOAP 1.1 envelopes.
// A body element namespace-qualified (.NET Framework's client) or not (Mono's) is read, and the
// answer is written in the same form.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Xml;

namespace NHServer
{
    public class SoapServer : IDisposable
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        readonly HttpListener _listener = new HttpListener();
        readonly Operations _operations;
        Thread _thread;

        public SoapServer(int port, Store store)
        {
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _operations = new Operations(store);
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Loop) { IsBackground = true, Name = "NHServer" };
            _thread.Start();
        }

        void Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            string reply;
            int status = 200;
            try
            {
                var doc = new XmlDocument { PreserveWhitespace = false };
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    doc.LoadXml(reader.ReadToEnd());
                XmlElement body = doc.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body");
                XmlElement root = body.ChildNodes.OfType<XmlElement>().First();
                if (Environment.GetEnvironmentVariable("NHSERVER_TRACE") != null) Console.Error.WriteLine(ctx.Request.Url.AbsolutePath + " " + root.OuterXml);
                reply = Answer(root, ctx.Request.Url.AbsolutePath);
                if (Environment.GetEnvironmentVariable("NHSERVER_TRACE") != null) Console.Error.WriteLine("=> " + reply);
            }
            catch (Exception ex)
            {
                status = 500;
                Console.Error.WriteLine("NHServer: " + ex);
                reply = Fault(ex is SoapFaultException ? ex.Message : ex.GetBaseException().Message);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        string Answer(XmlElement root, string path)
        {
            Operation op = Contracts.Find(root.LocalName, path);
            if (op == null) throw new SoapFaultException("No operation reads the body element " + root.LocalName);
            if (root.ChildNodes.OfType<XmlElement>().Any(e => e.NamespaceURI.StartsWith(DataContractNs)))
                return AnswerDataContract(op, root);
            object request = ((object[])op.Serializer(true, root.NamespaceURI).Deserialize(XmlReader.Create(new StringReader(WithNamespaces(root).OuterXml))))[0];
            object response = _operations.Invoke(op, request);
            string ns = root.NamespaceURI.Length == 0 ? "" : op.ResponseNamespace;
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Auto }))
                op.Serializer(false, ns).Serialize(w, new[] { response });
            return Envelope(sb.ToString());
        }

        const string DataContractNs = "http://schemas.datacontract.org/2004/07/";

        /// <summary>
        /// The body element with the namespace declarations of the envelope copied onto it: Mono's client
        /// writes xsi:type="xsd:string" for a member typed object (the resident port's Key), which the
        /// serializer reads only from text (over an XmlNodeReader it gives XmlNode[]) and with the prefix declared.
        /// </summary>
        static XmlElement WithNamespaces(XmlElement root)
        {
            var copy = (XmlElement)root.Clone();
            for (XmlNode n = root.ParentNode; n is XmlElement e; n = n.ParentNode)
                foreach (XmlAttribute a in e.Attributes)
                    if (a.NamespaceURI == "http://www.w3.org/2000/xmlns/" && !copy.HasAttribute(a.Name))
                        copy.SetAttribute(a.Name, a.Value);
            // Mono's client may also leave the prefix undeclared: it means XML Schema.
            if (copy.GetNamespaceOfPrefix("xsd").Length == 0) copy.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
            return copy;
        }

        /// <summary>
        /// The Task-returning port methods carry no [XmlSerializerFormat], so Mono's client sends them
        /// DataContract-style (the request class's fields in the DataContract namespace) and waits for
        /// "&lt;Operation&gt;AsyncResponse" around the reply written the same way.
        /// </summary>
        string AnswerDataContract(Operation op, XmlElement root)
        {
            object request = new DataContractSerializer(op.RequestType, root.LocalName, root.NamespaceURI).ReadObject(new XmlNodeReader(root));
            object response = _operations.Invoke(op, request);
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment }))
            {
                w.WriteStartElement(op.Name + "AsyncResponse", op.ContractNamespace);
                object contract = Activator.CreateInstance(op.ResponseContract);
                op.ResponseField.SetValue(contract, response);
                new DataContractSerializer(op.ResponseContract, op.Name + "AsyncResult", op.ContractNamespace).WriteObject(w, contract);
                w.WriteEndElement();
            }
            return Envelope(sb.ToString());
        }

        static string Envelope(string body) =>
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><s:Envelope xmlns:s=\"" + SoapNs + "\"><s:Body>" + body + "</s:Body></s:Envelope>";

        static string Fault(string message) =>
            Envelope("<s:Fault><faultcode>s:Server</faultcode><faultstring>" + SecurityElementEscape(message) + "</faultstring></s:Fault>");

        static string SecurityElementEscape(string s) => System.Security.SecurityElement.Escape(s ?? "");

        public void Dispose()
        {
            if (_listener.IsListening) _listener.Stop();
            _listener.Close();
        }
    }

    /// <summary>An error the server reports to the client as a SOAP Fault.</summary>
    public class SoapFaultException : Exception
    {
        public SoapFaultException(string message) : base(message) { }
    }
}
