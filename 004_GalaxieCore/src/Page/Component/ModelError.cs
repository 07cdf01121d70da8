/*
 * Carries the title and message that ErrorView shows; both start null.
 */
namespace Galaxie.Core.Page.Component
{
    public class ModelError
    {
        public string Message { get; set; }

        public string Title { get; set; }

        public ModelError() { }
    }
}
