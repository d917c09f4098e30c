-- Schema planilla (payroll): the employees and the branch settings that ControlTareas (002) reads.
CREATE SCHEMA IF NOT EXISTS planilla;

-- The employees: ControlTareas registers some of them as its users (control_tareas.programadores).
CREATE TABLE planilla.empleados (
    codigo varchar PRIMARY KEY,
    nombre varchar NOT NULL
);
INSERT INTO planilla.empleados VALUES
    ('0001', 'Administrador de tareas'),
    ('0002', 'Ana Lopez'),
    ('0003', 'Carlos Mejia'),
    ('0004', 'Maria Flores');

-- Per branch settings; directoriofoto is the folder where the images attached to comments are copied.
CREATE TABLE planilla.configuracionciudades (
    sucursal varchar PRIMARY KEY,
    directoriofoto text NOT NULL
);
INSERT INTO planilla.configuracionciudades VALUES ('04', '/tmp/');
