/*
 * An async image view that always measures square, taking its height from the width that the base
 * measurement produced. For example, a base result of 300 by 180 becomes 300 by 300, so the
 * parent's height constraint is ignored.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Stingray.UI.Android.API.Component;

namespace SylaTor.Legacy
{
    public class StingraySquareAsyncImageView : StingrayAsyncImageView
    {
        public StingraySquareAsyncImageView(Context context) : base(context)
        {
        }

        public StingraySquareAsyncImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public StingraySquareAsyncImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        /// <summary>
        /// JNI constructor, used when the runtime wraps an existing Java instance.
        /// </summary>
        protected StingraySquareAsyncImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            // Force square shape
            SetMeasuredDimension(MeasuredWidth, MeasuredWidth);
        }
    }
}
