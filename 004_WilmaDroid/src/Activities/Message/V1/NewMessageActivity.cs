namespace Wilma.Droid.Activities.Message.V1;

// SKELETON: to be written (step 7).
public class NewMessageActivity : WilmaActivity
{

}
