/*
 * An immutable pair linking a related department ID to a department ID; callers cannot change
 * either value after construction.
 */
namespace Veltano.Floppy.DataModel
{
    public class DepartmentMappingsModel
    {
        public DepartmentMappingsModel(int relatedDepartmentId, int departmentId)
        {
            RelatedDepartmentId = relatedDepartmentId;
            DepartmentId = departmentId;
        }

        public int RelatedDepartmentId { get; private set; }
        public int DepartmentId { get; private set; }
    }
}
