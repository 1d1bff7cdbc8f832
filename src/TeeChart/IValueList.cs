/*
 * Imports a dispatch-only COM interface that exposes one read-only Last value; calls are
 * late-bound through IDispatch using DispId 4.
 */
using System;
using System.Runtime.InteropServices;

namespace TeeChart
{
		#region IValueList
		[ComImport]
		[Guid( "B6C104AF-FB89-11D4-93C9-006008A7EED4" ) ]
		[InterfaceType( ComInterfaceType.InterfaceIsIDispatch )]
		public interface IValueList
		{
			#region Property Last
			double Last { [DispId(  4 )] get; }
			#endregion 
		} 
		#endregion // End Declaration IValueList
}
