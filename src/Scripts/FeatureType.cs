/*
 * Defines a serializable enum with three choices: Mountains, Hills and Plateaus.
 */
using System;

[Serializable]
public enum FeatureType {
    /// <summary>
    /// Being first, Mountains has value zero and is the default.
    /// </summary>
    Mountains,
    Hills,
    Plateaus
}
