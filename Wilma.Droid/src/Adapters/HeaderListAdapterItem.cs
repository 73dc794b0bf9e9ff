/*
 * Row model for a list that mixes header rows with contact rows. It carries event handlers that
 * copy checkbox and label events into the row's ContactItemModel, and each handler acts only when
 * Item is a ContactItemModel, so on header rows they do nothing. Teacher selection and label
 * clicks are also forwarded to subscribers through the two events.
 */
using System;
using Wilma.Core.Model;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Adapters;

//Adapteri GroupFragmentin contacti dialogiin 
public class HeaderListAdapterItem
{
    /// <summary>
    /// IsHeader and Item are set by the code that builds the list. The handlers below look only at
    /// Item's type.
    /// </summary>
    public bool IsHeader;
    public object? Item;

    /// <summary>
    /// Raised from TeacherRecipientSelectedChanged with the supervisor id, the new checked state
    /// and the contact.
    /// </summary>
    public event TeacherSelectedHandler OnTeacherSelected;

    /// <summary>
    /// Raised from RecipientLabelClicked without a null check, so a subscriber must be attached
    /// before a label can be clicked.
    /// </summary>
    public event RecipientClickedHandler ItemClicked;


    /// <summary>
    /// Lähetysvastaanottajan valintatilan muutostapahtuma.
    /// </summary>
    internal void RecipientSelectedChanged(object sender, global::Android.Widget.CompoundButton.CheckedChangeEventArgs e)
    {
        if (Item is ContactItemModel item)
        {
            item.IsSelected = e.IsChecked;
        }
    }

    /// <summary>
    /// Lähetysvastaanottajan opiskelija valintatilan muutostapahtuma.
    /// </summary>
    internal void StudentRecipientsSelectedChanged(object sender, global::Android.Widget.CompoundButton.CheckedChangeEventArgs e)
    {
        // Checking the students box turns off the custom student selection. Unchecking it leaves
        // CustomStudents unchanged.
        if (Item is ContactItemModel item)
        {
            item.StudentsSelected = e.IsChecked;
            if (item.StudentsSelected)
            {
                item.CustomStudents = false;
            }
        }
    }

    /// <summary>
    /// Lähetysvastaanottajan huoltaja valintatilan muutostapahtuma.
    /// </summary>
    internal void GuardianRecipientsSelectedChanged(object sender, global::Android.Widget.CompoundButton.CheckedChangeEventArgs e)
    {
        // Same rule for guardians: checking clears CustomGuardians, and unchecking keeps it.
        if (Item is ContactItemModel item)
        {
            item.GuardiansSelected = e.IsChecked;
            if (item.GuardiansSelected)
            {
                item.CustomGuardians = false;
            }
        }
    }
    
    /// <summary>
    /// Lähetysvastaanottajan opettaja valintatilan muutostapahtuma.
    /// </summary>
    internal void TeacherRecipientSelectedChanged(object sender, global::Android.Widget.CompoundButton.CheckedChangeEventArgs e)
    {
        // The model is updated before the event fires, so subscribers see the new state.
        if (Item is ContactItemModel item)
        {
            item.TeacherSelected = e.IsChecked;
            OnTeacherSelected?.Invoke(this, new TeacherSelectedArgs { TeacherID = item.SupervisorID,  Selected = e.IsChecked, Contact = item.Contact});
        }
    }
    
    /// <summary>
    /// Lähetysvastaanottajan opettaja nimen valintatapahtuma.
    /// </summary>
    internal void RecipientLabelClicked(object sender, EventArgs e)
    {
        if (Item is ContactItemModel item)
        {
            ItemClicked.Invoke(this, new RecipientClickedArgs { IContact = item.Contact  });
        }
    }

    /// <summary>
    /// Lähetyshistoria vastaanottajan opiskelija valintatapahtuma.
    /// </summary>
    internal void StudentRecipientSelectedChanged(object sender, global::Android.Widget.CompoundButton.CheckedChangeEventArgs e)
    {
        // Sets StudentSelected, which is a separate flag from the StudentsSelected set by the send
        // handler above.
        if (Item is ContactItemModel item)
        {
            item.StudentSelected = e.IsChecked;
        }
    }

    /// <summary>
    /// Lähetyshistoria vastaanottajan huoltaja valintatapahtuma.
    /// </summary>
    internal void GuardianRecipientSelectedChanged(object sender, global::Android.Widget.CompoundButton.CheckedChangeEventArgs e)
    {
        // Writes the same GuardiansSelected flag as the send handler, but leaves CustomGuardians
        // untouched.
        if (Item is ContactItemModel item)
        {
            item.GuardiansSelected = e.IsChecked;
        }
    }
}
