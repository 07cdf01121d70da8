using Galaxie.Core.Page;

namespace Galaxie.Core.Command
{
    /// <summary>
    /// Builds a page controller and gives it its page id.
    /// </summary>
    public interface IControllerCreationDelegate
    {
        T CreateController<T>(string pageId) where T : class, IGalaxieController;
    }
}
