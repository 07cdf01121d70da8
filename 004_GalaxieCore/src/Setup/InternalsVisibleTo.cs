using System.Runtime.CompilerServices;

// The core's tests drive the internal services (account, favourites, session start) directly.
[assembly: InternalsVisibleTo("Core.Tests")]
