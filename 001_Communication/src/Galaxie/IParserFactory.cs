/*
 * Maps request types to parsers: RegisterParser binds a BaseRequest subtype to an IParser class,
 * and CreateParser asks by Type.
 */
using System;
using Communication.Galaxie.Request;
using Communication.Galaxie.Request.Parser;

namespace Communication.Galaxie
{
    public interface IParserFactory
    {
        IParser CreateParser(Type requestType);
        void RegisterParser<TRequest, TParser>()
            where TRequest : BaseRequest
            where TParser : class, IParser;
    }
}
