using System;

namespace EhmUpdateReplacer.UI.WizardControl
{
  /// <summary>
  /// Implements the collection of WizardPages.
  /// </summary>
  public class WizardPagesCollection : System.Collections.CollectionBase
  {
    // the owner Wizard
    private Wizard owner;

    // the only constructor
    internal WizardPagesCollection( Wizard owner )
    {
      // Page selection is pushed to this owner whenever the collection changes, so it must be set
      // before any page is added.
      this.owner = owner;
    }

    // public properties

    /// <summary>
    /// Represents the WizardPage in the collection at the specified index.
    /// </summary>
    public WizardPage this[ int index ]
    {
      get
      {
        return (WizardPage)List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    /// <summary>
    /// Adds a new WizardPage to the collection and returns its index.
    /// </summary>
    public int Add( WizardPage value )
    {
      return List.Add( value );
    }

    /// <summary>
    /// Adds a range of WizardPages to the collection.
    /// </summary>
    public void AddRange( WizardPage[] pages )
    {
      // Each Add selects its page, so the last page of the array ends up selected.
      foreach( WizardPage page in pages )
        this.Add( page );
    }

    /// <summary>
    /// Determines the index of a specific WizardPage in the collection.
    /// </summary>
    public int IndexOf( WizardPage value )
    {
      return List.IndexOf( value );
    }

    /// <summary>
    /// Inserts a WizardPage at the specified position.
    /// </summary>
    public void Insert( int index, WizardPage value )
    {
      List.Insert( index, value );
    }

    /// <summary>
    /// Removes the specified WizardPage from the collection.
    /// </summary>
    public void Remove( WizardPage value )
    {
      List.Remove( value );
    }

    /// <summary>
    /// Determines if the specified WizardPage belongs to the collection.
    /// </summary>
    public bool Contains( WizardPage value )
    {
      return List.Contains( value );
    }

    //
    // Handle events raised by Inherited methods
    //

    // when a page is added, ensure that it becomes the selected page
    protected override void OnInsertComplete( int index, object value )
    {
      // List.Add and List.Insert both end here, so every added page becomes selected. After
      // AddRange the last page in the array is the selected one.
      base.OnInsertComplete( index, value );
      // select the new page
      owner.SelectedIndex = index;
    }


    // when a page is removed, ensure that the selection is consistent
    // the owner form must always have a page selected
    protected override void OnRemoveComplete( int index, object value )
    {
      // The page is already gone from InnerList, so the same index now holds the page that
      // followed it. Removing index 3 of 4 pages leaves Count 3, so index 2 is selected. Removing
      // the only page sets -1.
      base.OnRemoveComplete( index, value );

      // update the selection after the page is removed
      if( owner.SelectedIndex == index )
      {
        // if the page is between two others select the next page
        if( index < this.InnerList.Count )
          owner.SelectedIndex = index;
        else
        // otherwise select the last page
          owner.SelectedIndex = this.InnerList.Count - 1;
      }
    }
  }
}
