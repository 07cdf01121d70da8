/*
 * Contracts for server-driven features. Each IFeature has a key, a server value and an enabled
 * flag, takes the server feature list through Update, can be forced through a FeatureState, and
 * raises OnFeatureChanged. IFeatureService finds features by generic type or by Type, and accepts
 * a new feature list.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Data.Model;
using Newtonsoft.Json;

namespace Galaxie.Core.Features;

/// <summary>
/// Default is 0, the value of any unassigned FeatureState.
/// </summary>
public enum FeatureState
{
	Default,
	ForceON,
	ForceOFF
}
public interface IFeature
{
	string Description { get; }

	bool FeatureEnabled { get; }

	bool FeatureServerValue { get; }

	string Key { get; }

	event EventHandler<EventArgs> OnFeatureChanged;

	void ForceFeature(FeatureState state);

	void Update(IList<Feature> featureList);
}
public interface IFeatureService
{
	TFeature GetFeature<TFeature>() where TFeature : IFeature;

	IFeature GetFeatureFromType(Type featureType);

	void UpdateFeatures(IList<Feature> newFeatureList);
}
public enum OnboardingType
{
	None,
	Control,
	FilterCategoriesNoOverlay,
	FilterCategoriesWithOverlay,
	FilterTagsNoOverlay,
	FilterTagsWithOverlay,
	OnlyOverlay
}
