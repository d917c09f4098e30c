// The tests drive the package, the add-in, the wizard and the editors through their internal classes.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
