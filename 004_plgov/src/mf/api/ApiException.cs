/*
 * Exception types for failed HTTP calls that keep the status code, the full response body and the
 * headers; the generic form also carries a typed result object.
 */
using System;
using System.Collections.Generic;

namespace pl.gov.mf.api
{
    public class ApiException : System.Exception
{
    public int StatusCode { get; private set; }
	
    public string Response { get; private set; }

    public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; private set; }

    /// <summary>
    /// The message appends the status and at most the first 512 characters of the body, so a
    /// 2000-character body puts 512 characters in Message while Response keeps all 2000.
    /// </summary>
    public ApiException(string message, int statusCode, string response, IReadOnlyDictionary<string, IEnumerable<string>> headers, System.Exception innerException)
        : base(message + "\n\nStatus: " + statusCode + "\nResponse: \n" + response.Substring(0, response.Length >= 512 ? 512 : response.Length) + "", innerException)
    {
        StatusCode = statusCode;
        Response = response;
        Headers = headers;
    }
	
    /// <summary>
    /// Puts the full response text ahead of the base description, which holds the shortened message
    /// and the stack trace.
    /// </summary>
    public override string ToString()
    {
        return string.Format("HTTP Response: \n\n{0}\n\n{1}", Response, base.ToString());
    }
}

public class ApiException<TResult> : ApiException
{
    public TResult Result { get; private set; }
	
    public ApiException(string message, int statusCode, string response, IReadOnlyDictionary<string, IEnumerable<string>> headers, TResult result, System.Exception innerException)
        : base(message, statusCode, response, headers, innerException)
    {
        Result = result;
    }
}
}
