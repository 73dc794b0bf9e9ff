/*
 * Internal enum distinguishing two menu types: activities and persons.
 */
namespace Wilma.Droid.Fragments.Navigation;

enum WilmaMenuType
{
    Activities,
    Persons
}
