// Replacement for the maker's UI framework: placeholder so the project builds; members are added as callers need them.
namespace Stingray.UI.Widget { }
