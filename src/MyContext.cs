/*
 * Configures the StrangeIoC context: which commands run on which events, which mediator pairs with
 * each view type, and how the model interfaces resolve. The MVCSContext base calls mapBindings
 * during startup, before the start event fires. So every binding exists by the time the start
 * commands run and views register. The shown views dispatch on their own dispatchers, and their
 * mediators re-dispatch on the context dispatcher. The command bindings here turn those context
 * events into commands.
 */
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.context.api;
using strange.extensions.command.api;

public class MyContext : MVCSContext
{
	public MyContext(MonoBehaviour view) : base(view) {
	}
	protected override void mapBindings(){
		// Chaining To attaches all five instantiation commands to the single context start event,
		// so one start event runs every one of them.
		commandBinder.Bind(ContextEvent.START)
			.To<PlayerInstantiation>()
			.To<EnemiesInstantiation>()
			.To<SwordInstantation>()
			.To<CollectableInstantiation>()
			.To<IntersectionCollidersInstantiation>();

		// Each game event below maps to one command class. An event raised inside a view reaches
		// its command only after that view's mediator re-dispatches it on the context dispatcher.
		commandBinder.Bind(GameEvents.ON_SPEED_UP_BUTTON_PRESSED)
			.To<PlayerSpeedUp>();
		commandBinder.Bind(GameEvents.ON_SPEED_DOWN_BUTTON_PRESSED)
			.To<PlayerSpeedDown>();
		commandBinder.Bind(GameEvents.ON_BUTTON_RELEASE)
			.To<RestartPlayerSpeed>();

		// The sword and shield mediators dispatch these events with the picked-up object's tag as
		// the payload.
		commandBinder.Bind(GameEvents.ON_SWORD_PICKED_UP)
			.To<SetSwordType>();
		commandBinder.Bind(GameEvents.ON_SHIELD_PICKED_UP)
			.To<SetShieldType>();

		commandBinder.Bind(GameEvents.ON_MAIN_INTERSECTION_REACHED)
			.To<SelectPlayerDirection>();
		commandBinder.Bind(GameEvents.ON_ALTERNATIVE_INTERSECTION_REACHED)
			.To<PlayerSetDirection>();
		commandBinder.Bind(GameEvents.ON_OPOSITE_INTERSECTION_REACHED)
			.To<PlayerGoesBack>();
		commandBinder.Bind(GameEvents.ON_MAIN_INTERSECTION_LEFT_REACHED)
			.To<SelectPlayerDirection2>();
		commandBinder.Bind(GameEvents.ON_MAIN_INTERSECTION_RIGHT_REACHED)
			.To<SelectPlayerDirection3>();
		commandBinder.Bind(GameEvents.ADD_VIEW_TO_SURVIVAL_SPECTRE)
			.To<AddScriptsToSurvivalSpectres>();


		// Each binding makes StrangeIoC create and inject the paired mediator when a view of that
		// exact type registers. A view type with no line here gets no mediator, so numbered
		// variants such as AnimationView2 need their own bindings.
		mediationBinder.Bind<PlayerView>().To<PlayerViewMediator>();
		mediationBinder.Bind<EnemyView>().To<EnemyViewMediator>();
		mediationBinder.Bind<ButtonView>().To<ButtonViewMediator>();
		mediationBinder.Bind<TimerView>().To<TimerViewMediator>();
		mediationBinder.Bind<CollisionView>().To<CollisionViewMediator>();
		mediationBinder.Bind<SwordView>().To<SwordViewMediator>();
		mediationBinder.Bind<ShieldView>().To<ShieldViewMediator>();
		mediationBinder.Bind<AnimationView>().To<AnimationViewMediator>();
		mediationBinder.Bind<AnimationView2>().To<AnimationViewMediator2>();
		mediationBinder.Bind<AnimationView3>().To<AnimationViewMediator3>();
		mediationBinder.Bind<AnimationView4>().To<AnimationViewMediator4>();
		mediationBinder.Bind<AnimationView5>().To<AnimationViewMediator5>();
		mediationBinder.Bind<CollectableView>().To<CollectableViewMediator>();
		mediationBinder.Bind<InputView>().To<InputViewMediator>();
		mediationBinder.Bind<IntersectionColliderView>().To<IntersectionColliderViewMediator>();
		mediationBinder.Bind<IntersectionColliderView2>().To<IntersectionColliderViewMediator2>();
		mediationBinder.Bind<IntersectionColliderView3>().To<IntersectionColliderViewMediator3>();
		mediationBinder.Bind<IntersectionColliderView4>().To<IntersectionColliderViewMediator4>();
		mediationBinder.Bind<IntersectionColliderView5>().To<IntersectionColliderViewMediator5>();
		mediationBinder.Bind<Collider21_1View>().To<Collider21_1ViewMediator>();
		mediationBinder.Bind<Collider21_2View>().To<Collider21_2ViewMediator>();
		mediationBinder.Bind<Collider31_1View>().To<Collider31_1ViewMediator>();
		mediationBinder.Bind<Collider31_2View>().To<Collider31_2ViewMediator>();
		mediationBinder.Bind<Collider11View>().To<Collider11ViewMediator>();
		mediationBinder.Bind<Collider12View>().To<Collider12ViewMediator>();
		mediationBinder.Bind<Collider13View>().To<Collider13ViewMediator>();
		mediationBinder.Bind<EnemySurvivalView>().To<EnemySurvivalViewMediator>();

		// ToSingleton makes every injection of IPlayerModel share one PlayerModel, so all commands
		// and mediators see the same player state. The other three models lack ToSingleton, so
		// each injection creates a new instance.
		injectionBinder.Bind<IPlayerModel>().To<PlayerModel>().ToSingleton();
		injectionBinder.Bind<IEnemyModel>().To<EnemyModel>();	
		injectionBinder.Bind<ISwordModel>().To<SwordModel>();	
		injectionBinder.Bind<ICollectableModel>().To<CollectableModel>();			
	}
}
