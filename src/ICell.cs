/*
 * Contracts between grid cells and their holders. A cell exposes focus changes, delete, copy and
 * paste handling, its state, text, position and row. Its host receives form focus and key events,
 * cell enter and leave, and row radio and checkbox clicks, while a panel host is asked to
 * re-evaluate dirtiness along with a reason.
 */
using System.Windows.Forms;

namespace TimesheetSidekick
{
    public interface ICell
    {
        void TakeEditFocusEnter();
        void TakeEditFocusF2();
        void TakeEditFocusTyping();

        void TakeNonEditFocus();
        void RelinquishAnyFocus();
        void RevertToNonEditFocus();
        void EscapeCancelChanges();
        
        void HandleDelete();
        void HandleCopy();
        void HandlePaste();

        CellState GetState();
        
        string GetText();


        // See usage of ZeroBasedRowNumberIncludingTopTotals
        int ZeroBasedColumnNumber { get; }
        int ZeroBasedRowNumberIncludingTopTotals { get; }


        TaskRowControls RowControls { get; }
    }

    public interface ICellHost
    {
        void TakeFocusFromForm();
        bool HandleFormKeyDown( KeyEventArgs e );
        
        /// <summary>
        /// These take the concrete Cell type rather than ICell.
        /// </summary>
        void OnCellEnter( Cell c );
        void OnCellLeave( Cell c );

        void OnRadioClick( TaskRowControls row );
        void OnSelectCheckboxClick( TaskRowControls row );
    }

    public interface IPanelHost
    {
        void EvaluateDirty( string why );
    }
}
