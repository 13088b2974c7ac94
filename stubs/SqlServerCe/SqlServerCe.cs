// Stand-in for SQL Server Compact's System.Data.SqlServerCe (not served by the package registry
// here): only the error types this project's callers read.
using System.Collections;
using System.Collections.Generic;

namespace System.Data.SqlServerCe
{
	public class SqlCeError
	{
		public SqlCeError(int hResult, string message, int nativeError, string source, int[] numericErrorParameters, string[] errorParameters)
		{
			HResult = hResult;
			Message = message;
			NativeError = nativeError;
			Source = source;
			NumericErrorParameters = numericErrorParameters ?? new int[0];
			ErrorParameters = errorParameters ?? new string[0];
		}

		public int HResult { get; private set; }
		public string Message { get; private set; }
		public int NativeError { get; private set; }
		public string Source { get; private set; }
		public int[] NumericErrorParameters { get; private set; }
		public string[] ErrorParameters { get; private set; }
	}

	public class SqlCeErrorCollection : IEnumerable
	{
		readonly List<SqlCeError> _errors;

		public SqlCeErrorCollection(IEnumerable<SqlCeError> errors)
		{
			_errors = new List<SqlCeError>(errors);
		}

		public IEnumerator GetEnumerator()
		{
			return _errors.GetEnumerator();
		}
	}

	public class SqlCeException : Exception
	{
		public SqlCeException(string message, SqlCeErrorCollection errors, Exception innerException)
			: base(message, innerException)
		{
			Errors = errors;
		}

		public SqlCeErrorCollection Errors { get; private set; }
	}
}
