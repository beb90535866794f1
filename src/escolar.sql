-- Tablas de la base escolar que leen las consultas de escolarDataSet.cs.
CREATE TABLE alumno (clave_unica numeric PRIMARY KEY, nombre text, apellido_paterno text, apellido_materno text, sexo text, curp text);
-- Carreras: los posgrados (nombre) y las licenciaturas (títulos que otorgan).
CREATE TABLE carrera (clave_carrera text PRIMARY KEY, nombre text, titulo_masculino text, titulo_femenino text);
-- Posgrados que cursa el alumno.
CREATE TABLE alumno_carrera (clave_unica numeric REFERENCES alumno, clave_carrera text REFERENCES carrera);
-- Licenciatura de la que egresó el alumno.
CREATE TABLE licenciatura_alumno (clave_unica numeric REFERENCES alumno, clave_carrera text REFERENCES carrera);
CREATE TABLE cedula_profesional (clave_unica numeric REFERENCES alumno, numero_cedula_profesional text);
-- clave_ciclo_escolar como '2015-2016'.
CREATE TABLE ciclo_cursado (clave_unica numeric REFERENCES alumno, clave_carrera text REFERENCES carrera, clave_plan_estudios numeric, clave_ciclo_escolar text);
CREATE TABLE examen (clave_unica numeric REFERENCES alumno, clave_carrera text REFERENCES carrera, clave_plan_estudios numeric, fecha_examen date);
-- Quien ocupa cada puesto entre fecha_inicio y fecha_fin.
CREATE TABLE funcionario (puesto text, abreviatura text, nombre text, apellido_paterno text, apellido_materno text, fecha_inicio date, fecha_fin date);
