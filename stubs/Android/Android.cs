// Stand-in for the Android host: placeholder so the project builds; members are added as callers need them.
namespace Android { }
