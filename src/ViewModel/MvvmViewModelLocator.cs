/*
 * Builds one static Unity container the first time the type is used, and exposes view models
 * through instance properties for binding. The timer and board view models are registered as
 * single instances, so every read returns the same object. MainWindowViewModel is not registered,
 * so each read of Main resolves a new one, which is built with the shared timer. The board is
 * constructed inside the static setup, so its first puzzle is created then.
 */
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using SwapPuzzleApp.DataAccess;
using SwapPuzzleApp.GameLogic;
using SwapPuzzleApp.Interfaces;

namespace SwapPuzzleApp.ViewModel
{
    public class MvvmViewModelLocator
    {
        private static readonly UnityContainer container;
        
        static MvvmViewModelLocator()
        {
            container = new UnityContainer();
            container.RegisterInstance(new TimerViewModel(), new ContainerControlledLifetimeManager());
            container.RegisterType<IPieceImageManager, PieceImageManager>();
            const string imagesPath = "/images";
            // The folder string becomes the constructor argument of every repository the container
            // builds.
            container.RegisterType<IImageFileListRepository, ImageFileListRepository>(new InjectionConstructor(imagesPath));
            container.RegisterType<IImageSelector, ImageSelector>();
            container.RegisterInstance(new SwapPuzzleBoardViewModel(container.Resolve<IImageSelector>(), container.Resolve<IPieceImageManager>()), new ContainerControlledLifetimeManager());
        }

        public static IUnityContainer Container => container;

        /// <summary>
        /// Resolves the concrete type directly; because it is not registered as a single instance,
        /// each call builds a new object.
        /// </summary>
        public static PieceImageManager GetPieceImageManager(string newPath)
        {
            return Container.Resolve<PieceImageManager>();
        }

        /// <summary>
        /// Main Window ViewModel
        /// </summary>
        public MainWindowViewModel Main
        {
            get
            {
                return Container.Resolve<MainWindowViewModel>();
            }
        }

        public TimerViewModel Timer
        {
            get
            {
                return Container.Resolve<TimerViewModel>();
            }
        }

        public SwapPuzzleBoardViewModel SwapPuzzleVM
        {
            get
            {
                return Container.Resolve<SwapPuzzleBoardViewModel>();
            }
        }
    }
}
