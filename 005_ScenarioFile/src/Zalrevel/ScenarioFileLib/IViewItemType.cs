/*
 * Gives the shared shape of a viewable scenario item: an Id, then alias, language, description,
 * key and media file name with height and width, each paired with an IsValid flag. Keywords, roles
 * and instructor properties follow as nested types. Event interfaces build on this contract.
 */
namespace Zalrevel.ScenarioFileLib
{
    using System;
    using LiquidTechnologies.Runtime;


    public interface IViewItemType : XmlObjectInterface, ICloneable
    {
        /// <summary>
        /// Id is the only scalar member here with no IsValid companion.
        /// </summary>
        string Id
        {
            get;
            set;
        } 
        
        string Alias
        {
            get;
            set;
        } 
        
        bool IsValidAlias
        {
            get;
            set;
        } 
        
        string Lang
        {
            get;
            set;
        } 
        
        bool IsValidLang
        {
            get;
            set;
        } 
        
        string Description
        {
            get;
            set;
        } 
        
        bool IsValidDescription
        {
            get;
            set;
        } 
        
        uint Key
        {
            get;
            set;
        } 
        
        bool IsValidKey
        {
            get;
            set;
        } 
        
        string MediaFileName
        {
            get;
            set;
        } 
        
        bool IsValidMediaFileName
        {
            get;
            set;
        } 
        
        /// <summary>
        /// Height and width are separate uint values, each with its own flag, so one can be set
        /// without the other.
        /// </summary>
        uint MediaHeight
        {
            get;
            set;
        } 
        
        bool IsValidMediaHeight
        {
            get;
            set;
        } 
        
        uint MediaWidth
        {
            get;
            set;
        } 
        
        bool IsValidMediaWidth
        {
            get;
            set;
        } 
        
        /// <summary>
        /// Keywords, roles and instructor properties are object-valued and carry no IsValid flags.
        /// </summary>
        KeywordsType Keywords
        {
            get;
            set;
        } 
        
        RolesType Roles
        {
            get;
            set;
        } 
        
        InstructorPropertiesType InstructorProperties
        {
            get;
            set;
        }
    }
}
