using IxveMex.eADMIT.Common;
using IxveMex.UtilityLibrary.General;

namespace IxveMex.eADMIT.Editors_v1
{
}
