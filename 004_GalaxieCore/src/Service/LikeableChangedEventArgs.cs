/*
 * Event data for a like-status change: the changed model, its data type, and its previous and new
 * status.
 */
using System;
using Communication.Galaxie;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
    public class LikeableChangedEventArgs : EventArgs
    {
        public DataType DataType { get; set; }
        public ILikeable Model { get; set; }
        public LikeStatus NewLikeStatus { get; set; }
        public LikeStatus OldLikeStatus { get; set; }
    }

}
