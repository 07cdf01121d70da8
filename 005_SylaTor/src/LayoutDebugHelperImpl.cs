/*
 * Dumps a native Android view hierarchy to the console as an indented tree for layout debugging.
 * The parameterless entry starts from the layer service's main layer, the object overload accepts
 * any native element, and a private recursive walk appends one line per view, described by
 * GetLayoutInfo, to a shared StringBuilder that is written out once at the end.
 */
using System;
using System.Linq;
using System.Text;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using SylaTor.Legacy;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Service;
using Stingray.UI.Property.Interface;
using ILayerService = Stingray.UI.Widget.ILayerService;

namespace SylaTor
{
	public class LayoutDebugHelperImpl : ILayoutDebugHelper
	{
		private readonly ILayerService layerService;

		public LayoutDebugHelperImpl(ILayerService layerService)
		{
			this.layerService = layerService ?? throw new ArgumentNullException(nameof(layerService));
		}

		public void PrintNativeLayoutStructure(bool showConstraints = true)
		{
			INativeProperty mainLayer = layerService.MainLayer;
			PrintNativeLayoutStructure(mainLayer.NativeElement, showConstraints);
		}

		/// <summary>
		/// Does nothing when the element is not an Android View; otherwise the whole tree goes out
		/// in a single console write framed by blank lines.
		/// </summary>
		public void PrintNativeLayoutStructure(object nativeElement, bool showAdvancedDebugInfo = true)
		{
			View? androidView = nativeElement as View;
			if (androidView == null)
				return;
			
			StringBuilder sb = new StringBuilder();
			sb.AppendLine();
			PrintLayoutStructureInternal(sb, nativeElement as View, showAdvancedDebugInfo);
			sb.AppendLine();
			Console.WriteLine(sb.ToString());
		}

		private static string GetLayoutInfo(View nativeElement)
		{
			int resourceId = nativeElement.Id;
			string viewId = "<no identifier>";
			try
			{
				// Skips 0, -1 (no id) and the int extremes; Resources.System resolves only
				// framework ids, so an app-defined id throws NotFoundException and keeps the
				// placeholder.
				if (resourceId != int.MaxValue && resourceId != int.MinValue && resourceId != default(int) && resourceId != -1)
					viewId = global::Android.Content.Res.Resources.System.GetResourceName(resourceId);
			}
			catch (Resources.NotFoundException resException)
			{
				// NOP
			}

			// The JNI handle is printed in lowercase hex, e.g. a handle of 0x7F3A becomes 0x7f3a,
			// which tells views of the same type apart.
			return $"VIEW - {viewId} {nativeElement.GetType().Name} (0x{nativeElement.Handle.ToString("X").ToLowerInvariant()})";
		}

		private void PrintLayoutStructureInternal(StringBuilder sb, View? nativeElement, bool showAdvancedDebugInfo = true, int indent = 0)
		{
			if (nativeElement == null)
				return;

			// Prefix example: depth 0 gives a single space, depth 1 gives "   |-  ", and depth 3
			// gives two "   |" columns followed by "   |-  ".
			string spaces = string.Empty;

			if (indent > 1)
				spaces += string.Join("", Enumerable.Repeat("   |", indent - 1));
			if (indent > 0)
				spaces += "   |-  ";
			else
				spaces += " ";

			sb.AppendLine(spaces + GetLayoutInfo(nativeElement));

			ViewGroup? androidViewGroup = nativeElement as ViewGroup;
			int childCount = androidViewGroup?.ChildCount ?? 0;
			if (androidViewGroup != null && childCount > 0)
			{
				// Children are visited in index order at depth plus one; a null child is dropped
				// by the guard at the top of the recursion.
				for (int i = 0; i < childCount; i++)
				{
					View? childView = androidViewGroup.GetChildAt(i);

					PrintLayoutStructureInternal(sb, childView, showAdvancedDebugInfo, indent + 1);
				}
			}
		}
	}
}
