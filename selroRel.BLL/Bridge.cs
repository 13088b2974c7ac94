/*
 * Writes a SQL Server Compact exception to standard error: the inner exception first if there is
 * one, then one line per contained error with its fields and any non-zero or non-empty parameters.
 */
using System;

#pragma warning disable 1591

internal static class Bridge
{
	internal static void Do(System.Data.SqlServerCe.SqlCeException error)
	{
		var errors = error.Errors;
		System.Text.StringBuilder output = new System.Text.StringBuilder();
		Exception innerException = error.InnerException;

		if (innerException != null)
		{
			Console.Error.WriteLine("Inner Exception:" + innerException.ToString( ));
		}

		foreach (System.Data.SqlServerCe.SqlCeError err in errors)
		{
			// The "N" format under the invariant culture adds group separators and two decimals,
			// so 1234 prints as 1,234.00.
			output.Append( "Error#:\t" + err.HResult.ToString(  "N",
				System.Globalization.CultureInfo.InvariantCulture));

			output.Append( "Description:\t" + err.Message);

			output.Append( "Native Error:\t" + err.NativeError);

			output.Append( "Source:\t" + err.Source);

			foreach (int numPar in err.NumericErrorParameters)
			{
				if (0 != numPar) output.Append( "Num. Par.:\t" + numPar);
			}
			foreach (string errPar in err.ErrorParameters)
			{
				if (!string.IsNullOrEmpty(errPar)) output.Append( "Err. Par.:\t" + errPar);
			}
			Console.Error.WriteLine( output.ToString());
			// Emptying the builder after each write keeps one error's fields from repeating in the
			// next error's line.
			output.Remove(0, output.Length);
		}
	}
}

#pragma warning restore 1591
