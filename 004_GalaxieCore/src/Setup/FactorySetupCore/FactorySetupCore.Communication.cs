/*
 * Builds the API client's object graph as singletons: server configuration, parsing, the
 * communicator, loggers, request defaults, the session manager and the query objects.
 * SessionManager is registered once by class and then handed out under five session and request
 * interfaces. Every consumer of login, profile, session or request queuing therefore reaches the
 * same object.
 */
using System;
using Communication.AppServer;
using Communication.ErrorLogger;
using Communication.Galaxie;
using Communication.Galaxie.Request.Parameters;
using Communication.Galaxie.TrackRequest;
using Communication.Segment;
using Stingray.UI.Core.API.Service;

namespace Galaxie.Core.Setup
{
	public static partial class FactorySetupCore
	{
		/// <summary>
		/// The API client. One SessionManager holds the session and queues every request.
		/// </summary>
		static partial void RegisterCommunication(IContainer container)
		{
			container.Register<IServerConfig, ServerConfig>(Scope.Singleton);
			container.Register<IParserFactory, SimpleParserFactory>(Scope.Singleton);
			container.Register<IGalaxieCommunicator, GalaxieCommunicatorNetStandard>(Scope.Singleton);
			container.Register<IPhoenixLoggerImplementor, PhoenixLoggerNetStandard>(Scope.Singleton);
			container.Register<IPhoenixLogger, PhoenixLogger>(Scope.Singleton);
			container.Register<ISegmentLogger, SegmentLogger>(Scope.Singleton);
			container.Register<ISessionErrorManager, SessionErrorManager>(Scope.Singleton);
			container.Register<IRequestDefaultValues, RequestDefaultValues>(Scope.Singleton);
			container.Register<SegmentUserMonitor, SegmentUserMonitor>(Scope.Singleton);

			container.Register<SessionManager, SessionManager>(Scope.Singleton);
			// Each lambda runs only on resolve and calls back into the container for
			// SessionManager. The class registration above must stay, since these five interfaces
			// depend on it.
			container.Register<ILogin>(() => container.GetService<SessionManager>(), Scope.Singleton);
			container.Register<IProfile>(() => container.GetService<SessionManager>(), Scope.Singleton);
			container.Register<IGetSession>(() => container.GetService<SessionManager>(), Scope.Singleton);
			container.Register<ISessionProvider>(() => container.GetService<SessionManager>(), Scope.Singleton);
			container.Register<IRequestManager>(() => container.GetService<SessionManager>(), Scope.Singleton);

			container.Register<IQueries, QueryMaker>(Scope.Singleton);
			container.Register<ILogQuery, LogQuery>(Scope.Singleton);
			container.Register<ICommunicationMixQuery, CommunicationMixQuery>(Scope.Singleton);
			container.Register<ICommunicationChannelFilterQuery, CommunicationChannelFilterQuery>(Scope.Singleton);
			container.Register<ITrackRequestFactory, TrackRequestFactory>(Scope.Singleton);
			container.Register<IAppServerFactory, AppServerFactory>(Scope.Singleton);
			// Written with its full namespace because Galaxie.Core.ServerLogs is not among the
			// using directives here.
			container.Register<IAppServerHeaders, Galaxie.Core.ServerLogs.AppServerHeaders>(Scope.Singleton);
		}
	}
}
