// Stands in for FullSerializer's fsResult: success or failure of a (de)serialization step, with its messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace FullSerializer
{
	public struct fsResult
	{
		static readonly string[] EmptyStringArray = { };

		bool _success;
		string[] _messages;

		public static fsResult Success = new fsResult { _success = true };

		public static fsResult Warn(string warning)
		{
			return new fsResult { _success = true, _messages = new[] { warning } };
		}

		public static fsResult Fail(string warning)
		{
			return new fsResult { _success = false, _messages = new[] { warning } };
		}

		// Failure wins and the messages of both are kept.
		public fsResult Merge(fsResult other)
		{
			_success = _success && other._success;
			if (other._messages != null && other._messages.Length > 0)
			{
				_messages = RawMessages.Concat(other._messages).ToArray();
			}
			return this;
		}

		public static fsResult operator +(fsResult a, fsResult b)
		{
			return a.Merge(b);
		}

		public bool Failed { get { return _success == false; } }
		public bool Succeeded { get { return _success; } }
		public bool HasWarnings { get { return _messages != null && _messages.Length > 0; } }

		public fsResult AssertSuccess()
		{
			if (Failed) throw AsException;
			return this;
		}

		public Exception AsException
		{
			get
			{
				if (!Failed) throw new Exception("Only a failed result can be converted to an exception");
				return new Exception(FormattedMessages);
			}
		}

		public IEnumerable<string> RawMessages
		{
			get { return _messages ?? EmptyStringArray; }
		}

		public string FormattedMessages
		{
			get { return string.Join(",\n", RawMessages.ToArray()); }
		}
	}
}
