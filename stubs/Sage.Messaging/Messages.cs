// Stand-in for the maker's messaging: message types, the targets that answer them, and the responses
// (a success carrying return parameters, or an error) collected as XML.
using System;
using System.Collections.Generic;
using System.Security;
using System.Xml;

namespace Sage.Messaging
{
    public class MessageTypeDescriptor
    {
        private readonly string _name;

        public MessageTypeDescriptor(string name)
        {
            _name = name;
        }

        public string Xml
        {
            get { return "<MessageType Name=\"" + SecurityElement.Escape(_name) + "\"/>"; }
        }
    }

    public interface IMessageTargetWithReturn
    {
        string ReceiveMessage(string xmlTypeDescriptor, object argument);
    }

    public class ReturnParam
    {
        public string Value;
    }

    public class ReturnParamCollection
    {
        private readonly List<ReturnParam> _items = new List<ReturnParam>();

        public int Count
        {
            get { return _items.Count; }
        }

        public ReturnParam Item(int index)
        {
            return _items[index];
        }

        internal void Add(string value)
        {
            _items.Add(new ReturnParam { Value = value });
        }
    }

    public class SuccessResponse
    {
        private readonly ReturnParamCollection _returnParams = new ReturnParamCollection();

        /// <summary>A success whose one return parameter is the given value.</summary>
        public SuccessResponse(string value)
        {
            _returnParams.Add(value);
        }

        internal SuccessResponse(XmlElement element)
        {
            foreach (XmlElement param in element.SelectNodes("Param"))
                _returnParams.Add(param.InnerText);
        }

        public ReturnParamCollection ReturnParams
        {
            get { return _returnParams; }
        }

        public string Xml
        {
            get
            {
                string xml = "<Success>";
                for (int i = 0; i < _returnParams.Count; i++)
                    xml += "<Param>" + SecurityElement.Escape(_returnParams.Item(i).Value) + "</Param>";
                return xml + "</Success>";
            }
        }
    }

    public class ErrorResponse
    {
        public string Xml
        {
            get { return "<Error/>"; }
        }
    }

    public class MessageResponseCollection
    {
        private readonly List<SuccessResponse> _successes = new List<SuccessResponse>();
        private int _errors;

        public MessageResponseCollection(string xml)
        {
            var document = new XmlDocument();
            document.LoadXml(xml);
            foreach (XmlElement element in document.DocumentElement.ChildNodes)
            {
                if (element.Name == "Success")
                    _successes.Add(new SuccessResponse(element));
                else
                    _errors++;
            }
        }

        /// <summary>The successes, or null when no target answered with one.</summary>
        public IEnumerable<SuccessResponse> Successes
        {
            get { return _successes.Count == 0 ? null : _successes; }
        }

        public void ThrowExceptionIfErrorExists()
        {
            if (_errors > 0)
                throw new Exception(_errors + " message target(s) answered with an error.");
        }

        /// <summary>The XML of a collection of response XMLs.</summary>
        public static string ToXml(IEnumerable<string> responses)
        {
            return "<Responses>" + string.Join("", responses) + "</Responses>";
        }
    }
}
