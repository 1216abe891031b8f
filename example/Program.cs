/*
 * Reads a JSON body from standard input as the view type named by the first argument, validates
 * all its annotated properties, then prints it re-serialized followed by one line per validation
 * error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using RepertoireElectoralUnique;

var options = new JsonSerializerOptions(JsonSerializerDefaults.Web);
// Only types in the RepertoireElectoralUnique namespace resolve, and an unknown name throws.
var type = typeof(UgleView).Assembly.GetType("RepertoireElectoralUnique." + args[0], true);
var view = JsonSerializer.Deserialize(Console.In.ReadToEnd(), type, options);
var errors = new List<ValidationResult>();
Validator.TryValidateObject(view, new ValidationContext(view), errors, validateAllProperties: true);
Console.WriteLine(JsonSerializer.Serialize(view, type, options));
foreach (var error in errors)
    Console.WriteLine(string.Join(", ", error.MemberNames) + ": " + error.ErrorMessage);
