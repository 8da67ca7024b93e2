// Operations of InterpretationMetadataClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class InterpretationMetadataClass
    {
        public virtual unsafe string[] horizonGrid2dShapePropertyTypes(Project project)
        {
            return Module1.galrinia_InterpretationMetadataClass_horizonGrid2dShapePropertyTypes((project == null ? null : (void*)project.unmanaged()));
        }
    }
}
