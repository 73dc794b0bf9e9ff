/*
 * Internal view-holder contract whose one method binds a RecipientTreeNode.
 */
using Wilma.Droid.Fragments.Message.V2;

internal interface IViewHolder
{
    void Bind(RecipientTreeNode node);
}
