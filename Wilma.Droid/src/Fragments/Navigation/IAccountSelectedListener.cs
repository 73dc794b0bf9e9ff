/*
 * Internal listener contract with one method receiving a selected UserModel.
 */
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Fragments.Navigation;

interface IAccountSelectedListener
{
    void AccountSelected(UserModel person);
}
