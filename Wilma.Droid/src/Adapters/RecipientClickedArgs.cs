/*
 * Carries the contact whose label was clicked to ItemClicked subscribers.
 */
using System;
using Wilma.Lib.V2.Models.Contracts;

namespace Wilma.Droid.Adapters;

public class RecipientClickedArgs : EventArgs
{
    public IContact IContact;
}
