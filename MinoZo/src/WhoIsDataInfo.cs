/*
 * Plain data holder for a domain, its age as text, a DateTime and an Ages value.
 */
using System;

namespace MinoZo
{
    class WhoIsDataInfo
    {
        public string Domain { get; set; } 
        public string DomainAge { get; set; }       
        public DateTime AgeOut { get; set; }
        public Ages Age { get; set; }

    }
}
