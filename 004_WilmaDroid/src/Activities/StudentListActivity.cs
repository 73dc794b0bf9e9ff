namespace Wilma.Droid.Activities;

// SKELETON: to be written (step 7).
public class StudentListActivity : WilmaActivity
{

}
