namespace SOLTATRO.LCModel.Core.Cellar
{
	/// <summary>
	/// The kind of a model property, as the ModelProperty attribute gives it.
	/// </summary>
	public enum CellarPropertyType
	{
		Boolean,
		Integer,
		String,
		MultiString,
		Unicode,
		MultiUnicode,
		OwningAtomic,
		ReferenceAtomic,
		OwningCollection,
		ReferenceCollection,
		OwningSequence,
		ReferenceSequence
	}
}

// Namespaces that the domain files import but use no member of.
namespace SOLTATRO.Xml { }
namespace SOLTATRO.Extensions { }
namespace SOLTATRO.Reporting { }
namespace SOLTATRO.WritingSystems { }
namespace SOLTATRO.LCModel.Core.Scripture { }
namespace SOLTATRO.LCModel.Core.WritingSystems { }
namespace SOLTATRO.LCModel.Utils { }
namespace SOLTATRO.LCModel.Infrastructure.Impl { }
