// Replacement for the maker's framework: placeholder so the project builds; members are added as callers need them.
namespace Stingray.UI.Core.API { }
