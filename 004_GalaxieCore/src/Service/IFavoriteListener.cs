/*
 * Internal handler for property changes of likeable objects, with the PropertyChangedEventHandler
 * signature so it can be subscribed directly.
 */
using System.ComponentModel;


namespace Galaxie.Core.Service
{
    interface IFavoriteListener
    {
        void OnLikeableNotifyChange(object sender, PropertyChangedEventArgs propertyChangedEventArgs);
    }
}
