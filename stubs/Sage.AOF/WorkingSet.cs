// Stand-in for the maker's application framework (AOF) state: the working set that agents and services
// share, the task session (a working set of one task, on the company logged in), and the message board
// through which they reach the running screens (targets registered by message type; a working set has
// its own, and all share the process's).
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.Messaging;

namespace Sage.AOF
{
    public static class Constants
    {
        /// <summary>The message type that asks the open tasks whether they hold unsaved changes.</summary>
        public const string IsDirty = "IsDirty";
    }

    public enum WorkingSetScope
    {
        /// <summary>The whole process: every task and service.</summary>
        Process
    }

    public class WorkingSet
    {
        private readonly Hashtable _values = new Hashtable();
        private readonly MessageBoard _messageBoard = new MessageBoard();
        private static readonly MessageBoard _processMessageBoard = new MessageBoard();

        public bool Contains(string key)
        {
            return _values.ContainsKey(key);
        }

        public object GetValue(string key)
        {
            return _values[key];
        }

        public void AddValue(string key, object value)
        {
            _values.Add(key, value);
        }

        public void SetValue(string key, object value)
        {
            _values[key] = value;
        }

        public MessageBoard MessageBoard()
        {
            return _messageBoard;
        }

        public MessageBoard MessageBoard(WorkingSetScope scope)
        {
            return _processMessageBoard;
        }
    }

    /// <summary>The working set of one task (one screen).</summary>
    public class TaskSession : WorkingSet
    {
        /// <summary>The session of the company logged in.</summary>
        public ELNETIASession MainSession
        {
            get { return ELNETIASessionFactory.GetELNETIASession(); }
        }

        /// <summary>Shows a warning on the task's screen.</summary>
        public void SendWarning(RowColumnException warning)
        {
            MessageBoard().SendMessage(new MessageTypeDescriptor("Warning").Xml, warning);
        }
    }

    public class MessageBoard
    {
        private readonly TargetCache _targetCache = new TargetCache();

        public TargetCache TargetCache
        {
            get { return _targetCache; }
        }

        /// <summary>Delivers a message to every running target of its type; returns their responses.</summary>
        public string SendMessage(string xmlTypeDescriptor, object argument)
        {
            var document = new XmlDocument();
            document.LoadXml(xmlTypeDescriptor);
            string type = document.DocumentElement.GetAttribute("Name");
            var responses = new List<string>();
            foreach (IMessageTargetWithReturn target in _targetCache.RunningTargets(type))
                responses.Add(target.ReceiveMessage(xmlTypeDescriptor, argument));
            return MessageResponseCollection.ToXml(responses);
        }
    }

    public class TargetCache
    {
        private readonly List<KeyValuePair<string, IMessageTargetWithReturn>> _targets = new List<KeyValuePair<string, IMessageTargetWithReturn>>();

        public void AddRunningTarget(string name, IMessageTargetWithReturn target)
        {
            _targets.Add(new KeyValuePair<string, IMessageTargetWithReturn>(name, target));
        }

        internal IEnumerable<IMessageTargetWithReturn> RunningTargets(string name)
        {
            foreach (KeyValuePair<string, IMessageTargetWithReturn> target in _targets.ToArray())
                if (target.Key == name)
                    yield return target.Value;
        }
    }
}
