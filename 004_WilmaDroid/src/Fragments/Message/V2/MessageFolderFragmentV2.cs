namespace Wilma.Droid.Fragments.Message.V2;

// SKELETON: to be written (step 7).
public class MessageFolderFragmentV2 : WilmaFragment
{
    public static MessageFolderFragmentV2 NewInstance(int position, string filter) => new();
    public void FinishActionModeIfActive() { }
}
