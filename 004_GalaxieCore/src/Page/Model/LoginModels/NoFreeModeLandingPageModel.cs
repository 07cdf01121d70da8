/*
 * Drives the landing page shown when there is no free mode. On creation it loads the carousel
 * images, and it offers actions to sign in, start the operator sign-up flow or open developer
 * settings. OnCreate sets Status to Loading and hands OnCarouselLoaded to the CarouselLoader. That
 * callback sets Status to Done, stores the images and raises a change notification so bound views
 * pick up the list. The sign-in and sign-up actions act only when TryToExecuteCommand returns
 * true.
 */
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Stingray.UI.Threading;
using System.Collections.Generic;
using Communication.Galaxie;

namespace Galaxie.Core.Page.Model.LoginModels
{
    public class NoFreeModeLandingPageModel : LoadModel
    {
        readonly ICommandManager commandManager;
   
        readonly CarouselLoader loader;
        readonly ILogOnNavigation logOnNavigation;
        readonly IProductionBuild productionBuild;

        public NoFreeModeLandingPageModel(IUIThreadQueue uiThread, ICommandManager commandManager, CarouselLoader loader,
                                          ILogOnNavigation logOnNavigation, IProductionBuild productionBuild) : base(uiThread)
        {
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
            this.productionBuild = InstanceHolder.Hold(productionBuild);
            this.loader = InstanceHolder.Hold(loader);
        }

        /// <summary>
        /// Null until the carousel loader calls back. Views read it after the change notification
        /// raised in OnCarouselLoaded.
        /// </summary>
        public List<CarouselImageItem> CarouselImageList { get; private set; }
        

        public void CommandSignIn()
        {                     
            if (TryToExecuteCommand() == true)
            {
                logOnNavigation.Reset();             
                commandManager.NavigateToLogOn();
            }
        }
      
        /// <summary>
        /// Reset runs first, then the flow type is set to Operator, so ContinueLogOnNavigation
        /// proceeds with the operator flow.
        /// </summary>
        public void CommandSignUpOperator()
        {
            if (TryToExecuteCommand() == true)
            {
                logOnNavigation.Reset();
                logOnNavigation.LogOnFlowType = LogOnFlowType.Operator;
                
                logOnNavigation.ContinueLogOnNavigation();
            }
        }
    
     
        /// <summary>
        /// Does nothing in production builds, so developer settings open only in non-production
        /// builds.
        /// </summary>
        public void NavigateToDevSettings()
        {
            if (productionBuild.IsProductionBuild == false)
            {
                commandManager.NavigateToDevSettings();
            }
        }

        public override void OnCreate()
        {
            base.OnCreate();

            Status = LoadingStatus.Loading;
            loader.Load(OnCarouselLoaded);
        }

        /// <summary>
        /// Status is set to Done before the list is stored and announced.
        /// </summary>
        private void OnCarouselLoaded(List<CarouselImageItem> carouselItems)
        {
            Status = LoadingStatus.Done;
            CarouselImageList = carouselItems;
            NotifyPropertyChanged(nameof(CarouselImageList));
        }
    }
}
