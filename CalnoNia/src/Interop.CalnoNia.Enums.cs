/*
 * Declares two enumerations: the languages a caller can choose and the rules for replacing
 * existing files. ReplaceNever is zero, and the values 1, 2 and 4 are distinct bits.
 */
namespace CalnoNia {
    /// <summary>
    ///Supported language enumeration
    ///</summary>
    public enum LanguageEnum {
        
        lngEnglish = 0,
        
        lngGerman = 1031,
        
        lngCroatian = 1050,
    }
    
    /// <summary>
    ///Replace rule enum
    ///</summary>
    public enum ReplaceRulesEnum {
        
        ReplaceNever = 0,
        
        ReplaceIfVersion = 1,
        
        ReplaceIfDate = 2,
        
        ReplaceIfModificationDate = 4,
        
        ReplaceSmart = 63,
        
        ReplaceAlways = 255,
    }
}
