/*
 * Delegate for event handlers receiving a sender and a RecipientClickedArgs payload.
 */
namespace Wilma.Droid.Adapters;

public delegate void RecipientClickedHandler(object sender, RecipientClickedArgs e);
