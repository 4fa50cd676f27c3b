// Namespaces the component's files import that hold no types of their own.
namespace TORTEZA.FileSystemUIComponent.ViewModel { }
namespace TORTEZA.FileSystemUIComponent.ViewModels { }
namespace TORTEZA.FileSystemUIComponent.ViewPresenter { }
namespace TORTEZA.FileSystemUIComponent.Model { }
namespace TORTEZA.FileSystemUIComponent.FileSystemParser { }
namespace TORTEZA.FileSystemUIComponent.Events { }
namespace TORTEZA.FileSystemUIComponent.DataModel { }
namespace TORTEZA.FileSystemUIComponent.Controls { }
namespace TORTEZA.FileSystemUIComponent.Classes.ListView { }
namespace TORTEZA.FileSystemUIComponent.Interfaces { }
namespace TORTEZA.FileSystemUIComponent.Database.Schema { }
namespace TORTEZA.FileSystemUIComponent.Controller { }
