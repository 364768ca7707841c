// Stand-in for the eADMIT server: the generic SOAP 1.1 RPC/encoded dispatcher for one service.
//
// The client's own proxy class (a SoapHttpClientProtocol with [SoapRpcMethod] methods) is the
// contract. For every proxy method the request and response messages are described to
// SoapReflectionImporter exactly as the client's SoapReflector does, all mappings of the proxy are
// compiled in one XmlSerializer.FromMappings batch, and each operation is bound to the method of
// the same name and parameter types on a plain implementation object.

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace EAdmitServer.Soap
{
    /// <summary>One operation of a service: its serializers and the implementation method.</summary>
    public sealed class SoapOperation
    {
        public string Name;
        public XmlQualifiedName RequestElement;
        public MethodInfo ProxyMethod;
        public MethodInfo Implementation;   // null: the stand-in does not implement it
        public XmlSerializer Request;
        public XmlSerializer Response;
        public bool IsVoid;
    }

    /// <summary>All operations of one proxy type, served at one URL path.</summary>
    public sealed class SoapService
    {
        public const string SoapEncoding = "http://schemas.xmlsoap.org/soap/encoding/";

        public readonly string Path;
        public readonly Type ProxyType;
        public readonly object Implementation;
        public readonly string BindingNamespace;

        readonly Dictionary<XmlQualifiedName, SoapOperation> _byQName = new Dictionary<XmlQualifiedName, SoapOperation>();
        readonly Dictionary<string, List<SoapOperation>> _byLocalName = new Dictionary<string, List<SoapOperation>>();
        readonly List<SoapOperation> _operations = new List<SoapOperation>();

        static readonly MethodInfo SetKeyMethod = typeof(XmlMapping).GetMethod("SetKey",
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(string) }, null);

        /// <summary>
        /// path: the last segment of the URL (/axis/services/&lt;path&gt;); null takes the binding
        /// name minus "SoapBinding", the Axis convention.
        /// </summary>
        public SoapService(string path, Type proxyType, object implementation)
        {
            ProxyType = proxyType;
            Implementation = implementation;
            var binding = (WebServiceBindingAttribute)Attribute.GetCustomAttribute(proxyType, typeof(WebServiceBindingAttribute));
            if (binding == null)
                throw new ArgumentException(proxyType.FullName + " has no WebServiceBinding attribute");
            BindingNamespace = binding.Namespace ?? "";
            if (path == null)
            {
                path = binding.Name ?? proxyType.Name;
                if (path.EndsWith("SoapBinding", StringComparison.Ordinal))
                    path = path.Substring(0, path.Length - "SoapBinding".Length);
            }
            Path = path;
            Build();
        }

        public IList<SoapOperation> Operations { get { return _operations; } }

        void Build()
        {
            var importer = new SoapReflectionImporter(BindingNamespace + "/encodedTypes");
            importer.IncludeTypes(ProxyType);

            var mappings = new List<XmlMapping>();
            var methods = ProxyType.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            Array.Sort(methods, (a, b) => string.CompareOrdinal(a.Name, b.Name));
            foreach (MethodInfo m in methods)
            {
                var rpc = (SoapRpcMethodAttribute)Attribute.GetCustomAttribute(m, typeof(SoapRpcMethodAttribute));
                if (rpc == null)
                    continue;
                string reqNs = string.IsNullOrEmpty(rpc.RequestNamespace) ? BindingNamespace : rpc.RequestNamespace;
                string respNs = string.IsNullOrEmpty(rpc.ResponseNamespace) ? BindingNamespace : rpc.ResponseNamespace;
                string reqName = string.IsNullOrEmpty(rpc.RequestElementName) ? m.Name : rpc.RequestElementName;
                string respName = string.IsNullOrEmpty(rpc.ResponseElementName) ? m.Name + "Response" : rpc.ResponseElementName;

                ParameterInfo[] ps = m.GetParameters();
                var inMembers = new XmlReflectionMember[ps.Length];
                for (int i = 0; i < ps.Length; i++)
                {
                    if (ps[i].ParameterType.IsByRef || ps[i].IsOut)
                        throw new NotSupportedException("out/ref parameters are not supported: " + m.Name);
                    inMembers[i] = new XmlReflectionMember
                    {
                        MemberName = ps[i].Name,
                        MemberType = ps[i].ParameterType,
                        SoapAttributes = new SoapAttributes(ps[i]),
                    };
                }
                bool isVoid = m.ReturnType == typeof(void);
                XmlReflectionMember[] outMembers = isVoid ? new XmlReflectionMember[0] : new[]
                {
                    new XmlReflectionMember
                    {
                        MemberName = m.Name + "Result",
                        MemberType = m.ReturnType,
                        SoapAttributes = new SoapAttributes(m.ReturnTypeCustomAttributes),
                    }
                };

                XmlMembersMapping req = importer.ImportMembersMapping(reqName, reqNs, inMembers, true, true, false);
                XmlMembersMapping resp = importer.ImportMembersMapping(respName, respNs, outMembers, true, true, false);
                SetKey(req, Path + ":" + m.Name + ":request");
                SetKey(resp, Path + ":" + m.Name + ":response");
                mappings.Add(req);
                mappings.Add(resp);

                var op = new SoapOperation
                {
                    Name = m.Name,
                    RequestElement = new XmlQualifiedName(reqName, reqNs),
                    ProxyMethod = m,
                    IsVoid = isVoid,
                    Implementation = FindImplementation(m),
                };
                _operations.Add(op);
            }

            // One compilation for the whole proxy: under Mono each FromMappings call runs the C#
            // compiler once, so batching keeps start-up to about a second per service.
            XmlSerializer[] serializers = XmlSerializer.FromMappings(mappings.ToArray());
            for (int i = 0; i < _operations.Count; i++)
            {
                SoapOperation op = _operations[i];
                op.Request = serializers[2 * i];
                op.Response = serializers[2 * i + 1];
                _byQName[op.RequestElement] = op;
                List<SoapOperation> list;
                if (!_byLocalName.TryGetValue(op.Name, out list))
                    _byLocalName[op.Name] = list = new List<SoapOperation>();
                list.Add(op);
            }
        }

        static void SetKey(XmlMapping mapping, string key)
        {
            if (SetKeyMethod != null)
                SetKeyMethod.Invoke(mapping, new object[] { key });
        }

        MethodInfo FindImplementation(MethodInfo proxyMethod)
        {
            if (Implementation == null)
                return null;
            Type[] types = Array.ConvertAll(proxyMethod.GetParameters(), p => p.ParameterType);
            MethodInfo impl = Implementation.GetType().GetMethod(proxyMethod.Name,
                BindingFlags.Public | BindingFlags.Instance, null, types, null);
            if (impl == null)
                return null;
            if (!proxyMethod.ReturnType.IsAssignableFrom(impl.ReturnType) &&
                !(proxyMethod.ReturnType == typeof(void) && impl.ReturnType == typeof(void)))
                throw new InvalidOperationException(string.Format("{0}.{1} returns {2}, the proxy expects {3}",
                    Implementation.GetType().Name, impl.Name, impl.ReturnType, proxyMethod.ReturnType));
            return impl;
        }

        /// <summary>Finds the operation for the first Body child: qualified name first, then a unique local name.</summary>
        public SoapOperation Find(string localName, string ns)
        {
            SoapOperation op;
            if (_byQName.TryGetValue(new XmlQualifiedName(localName, ns), out op))
                return op;
            List<SoapOperation> list;
            if (_byLocalName.TryGetValue(localName, out list) && list.Count == 1)
                return list[0];
            return null;
        }

        /// <summary>Reads the arguments; the reader stands on the operation element inside Body.</summary>
        public object[] ReadArguments(SoapOperation op, XmlReader reader)
        {
            object[] args = (object[])op.Request.Deserialize(reader, SoapEncoding);
            if (args == null)
                args = new object[0];
            int n = op.ProxyMethod.GetParameters().Length;
            if (args.Length != n)
            {
                var fixedArgs = new object[n];
                Array.Copy(args, fixedArgs, Math.Min(n, args.Length));
                args = fixedArgs;
            }
            foreach (object a in args)
            {
                // An xsi:type the mapping does not know is read as raw nodes: refuse it rather
                // than hand the implementation something of the wrong type.
                if (a is XmlNode[] || a is XmlNode)
                    throw new SoapClientError("An argument of " + op.Name + " has a type this service does not know");
            }
            return args;
        }

        public void WriteResult(SoapOperation op, XmlWriter writer, object result)
        {
            object[] values = op.IsVoid ? new object[0] : new[] { result };
            op.Response.Serialize(writer, values, null, SoapEncoding);
        }
    }

    /// <summary>A request the server cannot read or route: answered with a soap:Client fault.</summary>
    public class SoapClientError : Exception
    {
        public SoapClientError(string message) : base(message) { }
    }
}
