/*
 * Loads department id pairs from a semicolon-separated file in the working directory into one
 * static list that every instance shares, and maps related department ids to local ones. Each
 * constructor replaces that list, so the most recent one wins. A lookup needs a constructor to
 * have run first.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// Department ids on local machine
    /// Department ids->names on local machine
    /// Department mapping from prm > local
    /// </summary>
    public class DepartmentMappings
    {
        static List<DepartmentMappingsModel> mappings;

        public DepartmentMappings()
        {
            mappings = new List<DepartmentMappingsModel>();
        }

        public static DepartmentMappings LoadDepartmentMappings()
        {
            var filePath = GetFilePath();
            return new DepartmentMappings(filePath);
        }

        public DepartmentMappings(string mappingFilePath)
        {
            mappings = new List<DepartmentMappingsModel>();

            // A missing file leaves the list empty rather than failing.
            if (!File.Exists(mappingFilePath))
            {
                return;
            }

            var lines = File.ReadAllLines(mappingFilePath);

            foreach (var line in lines)
            {
                if (string.IsNullOrWhiteSpace(line))
                {
                    continue;
                }
                // Field 0 is the local id and field 1 the related id, so "12;40" gives local 12
                // and related 40; later fields are ignored.
                var values = line.Split(';');
                var deptId = int.Parse(values[0]);
                var relatedDeptId = int.Parse(values[1]);
                mappings.Add(new DepartmentMappingsModel(relatedDeptId, deptId));
            }
        }

        private static string GetFilePath()
        {
            string str = Path.Combine(Directory.GetCurrentDirectory(), "c1f5e7a");
            return str;
        }

        /// <summary>
        /// Gets the local department id from the related department id
        /// </summary>
        /// <param name="prm_iRelatedDepartmentId"></param>
        /// <returns></returns>
        public static int GetMappingForRelatedDepartmentId(int prm_iRelatedDepartmentId)
        {
            // Searches the shared static list for the entry whose related id matches.
            var map = Mappings.SingleOrDefault(x => x.RelatedDepartmentId == prm_iRelatedDepartmentId);
            return map.DepartmentId;
        }

        public static IEnumerable<DepartmentMappingsModel> Mappings
        {
            get
            {
                return mappings;
            }
        }
    }
}
