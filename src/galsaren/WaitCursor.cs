/*
 * Shows the wait cursor on a control for the lifetime of this object and restores the control's
 * earlier cursor on Dispose, so it suits a using block around slow work.
 */
using System;
using System.Windows.Forms;

namespace galsaren
{
  class WaitCursor : IDisposable
  {
    private Control parent;
    private Cursor orig;

    public WaitCursor (Control owner) : base()
    {
      parent= owner;
      orig= owner.Cursor;
      parent.Cursor= Cursors.WaitCursor;
    }

    private void restoreCursor ()
	  {
      parent.Cursor = this.orig;
	  }
    
    protected virtual void Dispose (bool disposing)
	  {
		  if (disposing)
		  {
			  this.restoreCursor ();
		  }
	  }
	  #region IDisposable Members

	  public void Dispose()
	  {
		  Dispose (true);
		  GC.SuppressFinalize(this);
	  }

	  #endregion
  }
}
