/*
 * Shows the wait cursor on a control while the object lives: the constructor saves the current
 * cursor and sets Cursors.WaitCursor, and Dispose restores the saved one, fitting a using block.
 */
using System;
using System.Windows.Forms;

namespace galsaren
{
	internal class WaitCursor : IDisposable
	{
		public WaitCursor(Control owner)
		{
			this.parent = owner;
			orig = owner.Cursor;
			this.parent.Cursor = Cursors.WaitCursor;
		}

		#region Internal methods

		void RestoreCursor()
		{
			parent.Cursor = orig;
		}

		#endregion

		Control parent;
		Cursor orig;

		#region IDisposable Members

		protected virtual void Dispose (bool disposing)
		{
			if (disposing) {
				this.RestoreCursor();
			}
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		#endregion
	}
}
