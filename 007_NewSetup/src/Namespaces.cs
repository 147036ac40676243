/*
 * Namespaces that CommonTools.cs imports with using lines; nothing in them is used yet.
 */
namespace NewSetup.CPanel { }
namespace NewSetup.ServiceCenter { }
namespace NewSetup.MostUsedTools { }
