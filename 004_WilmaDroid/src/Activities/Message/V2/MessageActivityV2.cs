namespace Wilma.Droid.Activities.Message.V2;

// SKELETON: to be written (step 7).
public class MessageActivityV2 : WilmaActivity
{

}
